/*
 * Edits the OK/NG judgment settings of an auto-line configuration page: a check box that turns
 * judgment on, a grid of integer result codes, and one condition grid picked by sysSet.StartModee
 * (dataGridViewJudgCnd for most modes, dataGridViewJudgCndXJTN for 细胞脱注,
 * dataGridViewDcrJudgCndSelect for 静置拓容). SetConfig fills the page from _sysConfig, OnApply checks
 * it and stops at the first problem, and GetConfig copies it back. All three repeat the same mode
 * test, so they use the grid SetConfig made visible. Cell-change, editing and validating handlers
 * keep each row's editable cells, headers and dropdown choices in step with its chosen parameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common;
using Common.BTSJudgOKNG;
using BTSJudgOKNG = Common.BTSJudgOKNG;
using Resource = Common.Resource;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigJudgResult : AutoLineConfigForm
    {
        /// <summary>
        /// Builds the designer controls and swaps their texts for resource strings; everything that
        /// depends on the start mode, such as which grid shows and which parameters are offered, is
        /// done later in SetConfig.
        /// </summary>
        public AutoLineConfigJudgResult() : base()
        {
            InitializeComponent();

            // Must run after InitializeComponent: it overwrites the header texts set there and
            // adds the yes/no items to ColValue4, which have to exist before SetConfig or
            // JudgComboBox_SelectedIndexChanged put those strings into ColValue4 cells.
            RefreshLanguage();
        }

        /// <summary>
        /// Returns false after showing one message box at the first failing check, and true when
        /// judgment is off or every check passes. The checks run in this order: result codes, then
        /// the condition grid of the current mode, then, for DFD112 only, the pairing rules of
        /// BTSjudg. GetConfig's int.Parse on the result codes relies on the first step having
        /// passed.
        /// </summary>
        public override bool OnApply()
        {
            // With judgment off nothing is checked, and GetConfig then stores only the flag, so
            // half-filled grids can be left as they are.
            if (chkPerformAutoJudg.Checked)
            {
                // Every result code row must have a value, because GetConfig int.Parses each one.
                // The first empty or non-integer row is named in the message.
                int code;
                foreach (DataGridViewRow dr in dataGridViewCustomResults.Rows)
                {
                    // The null test comes first because || stops there before ToString is called
                    // on a null Value. A value such as 3.5 or 12a is not empty but fails
                    // int.TryParse, so it is refused here as well.
                    if (dr.Cells[colCustomValue.Name].Value == null || string.IsNullOrWhiteSpace(dr.Cells[colCustomValue.Name].Value.ToString()) || !int.TryParse(dr.Cells[colCustomValue.Name].Value.ToString(), out code))
                    {
                        // JudgMessage1 is formatted with the row's type text, so the message tells
                        // the user which result code is missing or wrong.
                        MessageBox.Show(string.Format(Resource.Resource.JudgMessage1, dr.Cells[colCustomType.Name].Value), Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // The grid checked here is the one SetConfig showed for this mode; the same
                // three-way mode test picks the matching save method in GetConfig.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.静置拓容)
                {
                    if(!dataGridViewDcrJudgCndSelect_Judg())
                    {
                        return false;
                    }
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.细胞脱注)
                {
                    if (!dataGridViewJudgXJTN_Judg())
                    {
                        return false;
                    }
                }
                else
                {
                    if (!dataGridViewJudg_Judg())
                    {
                        return false;
                    }
                }

                // DFD112 falls into the else branch above, so dataGridViewJudgCnd has already
                // passed dataGridViewJudg_Judg before BTSjudg adds its pairing rules on the same
                // grid.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DFD112)
                {
                    if (!BTSjudg())
                    {
                        // This message is a literal string, not a resource, so it is not switched
                        // by the resource language the rest of the page uses.
                        MessageBox.Show("化成或分容缺少判断条件", Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }

            }

            return true;
        }

        /// <summary>
        /// Checks dataGridViewJudgCndXJTN row by row, with the required cells depending on each
        /// row's type: range types need both value cells as a rising pair, single-value types need
        /// the first cell, and operator types are handed to XJTN_JudgeValueIsRequire. At least one
        /// typed row must exist.
        /// </summary>
        private bool dataGridViewJudgXJTN_Judg()
        {
            int nCnd = 0;
            // Counts rows per type; only whether a key is present is read afterwards.
            Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, int> dicCnd = new Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, int>();
            foreach (DataGridViewRow dr in dataGridViewJudgCndXJTN.Rows)
            {
                // Rows whose parameter cell is null, such as the empty new row at the bottom, are
                // skipped without any check.
                if (dr.Cells[xjtnColParam.Name].Value != null)
                {
                    // TextToType turns the displayed parameter text back into the enum; the
                    // displayed texts come from Text(item) in SetConfig.
                    BTSJudgOKNG.BTSJudgOKNG.type type = BTSJudgOKNG.BTSJudgOKNG.TextToType(dr.Cells[xjtnColParam.Name].Value.ToString());


                    // For these types xjtnColValue2 holds the lower bound and xjtnColValue4 the
                    // upper bound, and both are required.
                    if (type == BTSJudgOKNG.BTSJudgOKNG.type.Capacity || 
                        type == BTSJudgOKNG.BTSJudgOKNG.type.Capgrade ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DCR ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.下极耳短路判别 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DPR ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压DPR ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.PF1Cap ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压TTPR ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.PF2Cap)
                    {
                        // Null and whitespace are tested in two steps so ToString is never called
                        // on a null Value.
                        if (dr.Cells[xjtnColValue2.Name].Value == null || dr.Cells[xjtnColValue4.Name].Value == null)
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage2, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        if (string.IsNullOrWhiteSpace(dr.Cells[xjtnColValue2.Name].Value.ToString()) || string.IsNullOrWhiteSpace(dr.Cells[xjtnColValue4.Name].Value.ToString()))
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage2, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // Example: 3.0 and 4.2 pass; 4.2 and 3.0, or 5 and 5, stop with
                        // JudgMessage3 because the lower bound must be strictly below the upper
                        // one.
                        double min = double.Parse(dr.Cells[xjtnColValue2.Name].Value.ToString());
                        double max = double.Parse(dr.Cells[xjtnColValue4.Name].Value.ToString());
                        if (min >= max)
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage3, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // These types also need the third cell, xjtnColValue3, to be filled; DCR,
                        // 下极耳短路判别 and DPR are accepted without it.
                        if (type == BTSJudgOKNG.BTSJudgOKNG.type.Capacity ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.Capgrade ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.电压 ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.电压DPR ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.PF1Cap ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.电压TTPR ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.PF2Cap)
                        {
                            if(dr.Cells[xjtnColValue3.Name].Value ==null)
                            {
                                MessageBox.Show(Resource.Resource.JudgMessage4, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            if (string.IsNullOrWhiteSpace(dr.Cells[xjtnColValue3.Name].Value.ToString()))
                            {
                                MessageBox.Show(Resource.Resource.JudgMessage4, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                    else if (type == BTSJudgOKNG.BTSJudgOKNG.type.Spec ||
                             type == BTSJudgOKNG.BTSJudgOKNG.type.匹配 ||
                             type == BTSJudgOKNG.BTSJudgOKNG.type.总容量)
                    {
                        // Spec, 匹配 and 总容量 use a single value in xjtnColValue1; the other cells of
                        // such a row are not checked.
                        if (dr.Cells[xjtnColValue1.Name].Value == null)
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage5, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        if (string.IsNullOrWhiteSpace(dr.Cells[xjtnColValue1.Name].Value.ToString()))
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage5, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (type == BTSJudgOKNG.BTSJudgOKNG.type.能量q ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.短路判别 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DCH1 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DCH2 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DCH3 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DCH4 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DCH5)
                    {
                        // XJTN_JudgeValueIsRequire shows its own message with the row number, so
                        // only the false result is passed on here.
                        if (XJTN_JudgeValueIsRequire(dr.Index) == false)
                        {
                            return false;
                        }
                    }

                    // A row counts as a condition only when its type is not None, whichever group
                    // it fell into above.
                    if (type != BTSJudgOKNG.BTSJudgOKNG.type.None)
                    {
                        nCnd++;
                        // The first row of a type stores 0 and each later row raises it by one, so
                        // the value is the number of extra rows of that type.
                        if (!dicCnd.ContainsKey(type))
                        {
                            dicCnd.Add(type, 0);
                        }
                        else
                        {
                            dicCnd[type]++;
                        }
                    }
                }
            }

            // A grid with no counted row is refused with JudgMessage6, so judgment cannot be
            // applied without at least one condition.
            if (nCnd <= 0)
            {
                MessageBox.Show(Resource.Resource.JudgMessage6, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BTS常规筛选)
            {
                foreach (BTSJudgOKNG.BTSJudgOKNG.type item in BTSJudgOKNG.BTSJudgOKNG.DFDdcrType)
                {
                    if (!dicCnd.ContainsKey(item))
                    {
                        MessageBox.Show(string.Format(Resource.Resource1.JudgMsgCnd, BTSJudgOKNG.BTSJudgOKNG.Text(item)), Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks dataGridViewJudgCnd in the same way as the XJTN method, with ColValue1 as min and
        /// ColValue2 as max. A type in neither of the two groups below is counted but its cells are
        /// not checked here.
        /// </summary>
        private bool dataGridViewJudg_Judg()
        {
            int nCnd = 0;
            Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, int> dicCnd = new Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, int>();
            foreach (DataGridViewRow dr in dataGridViewJudgCnd.Rows)
            {
                if (dr.Cells[ColParam.Name].Value != null)
                {
                    BTSJudgOKNG.BTSJudgOKNG.type type = BTSJudgOKNG.BTSJudgOKNG.TextToType(dr.Cells[ColParam.Name].Value.ToString());
                 

                    // IsCapgrade adds the capacity-grade types to the range group, so any of them
                    // also needs a filled min strictly below its max.
                    if (type == BTSJudgOKNG.BTSJudgOKNG.type.Capacity ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.Capgrade ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压DP1 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压DP2 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压Ttp1 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压Ttp2 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DCR ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.下极耳短路判别 ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.DPR ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压DPR ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.PF1Cap ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.电压TTPR ||
                        type == BTSJudgOKNG.BTSJudgOKNG.type.PF2Cap ||
                        Common.BTSJudgOKNG.BTSJudgOKNG.IsCapgrade(type)
                        )
                    {
                        // Both bounds must be present and non-blank before the double.Parse calls
                        // below read them.
                        if (dr.Cells[ColValue1.Name].Value == null || dr.Cells[ColValue2.Name].Value == null)
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage2, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        if (string.IsNullOrWhiteSpace(dr.Cells[ColValue1.Name].Value.ToString()) || string.IsNullOrWhiteSpace(dr.Cells[ColValue2.Name].Value.ToString()))
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage2, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // Example: ColValue1 = 3.0 and ColValue2 = 4.2 pass; equal values such as
                        // 5 and 5, or a reversed pair, are refused with JudgMessage3.
                        double min = double.Parse(dr.Cells[ColValue1.Name].Value.ToString());
                        double max = double.Parse(dr.Cells[ColValue2.Name].Value.ToString());
                        if (min >= max)
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage3, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // Only these five types require the designated step in ColValue3 here.
                        // PF1Cap, PF2Cap and IsCapgrade types not listed here enter the range
                        // group but are not held to it; the XJTN method asks the step of PF1Cap
                        // and PF2Cap too.
                        if (type == BTSJudgOKNG.BTSJudgOKNG.type.Capacity ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.Capgrade ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.电压 ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.电压DPR ||
                            type == BTSJudgOKNG.BTSJudgOKNG.type.电压TTPR)
                        {
                            if (dr.Cells[ColValue3.Name].Value == null)
                            {
                                MessageBox.Show(Resource.Resource.JudgMessage4, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            if (string.IsNullOrWhiteSpace(dr.Cells[ColValue3.Name].Value.ToString()))
                            {
                                MessageBox.Show(Resource.Resource.JudgMessage4, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                    else if (type == BTSJudgOKNG.BTSJudgOKNG.type.Spec ||
                             type == BTSJudgOKNG.BTSJudgOKNG.type.匹配 ||
                             type == BTSJudgOKNG.BTSJudgOKNG.type.总容量)
                    {
                        // Spec, 匹配 and 总容量 need only ColValue1; the other cells of such a row are
                        // not checked.
                        if (dr.Cells[ColValue1.Name].Value == null)
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage5, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        if (string.IsNullOrWhiteSpace(dr.Cells[ColValue1.Name].Value.ToString()))
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage5, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    // Only rows with a type other than None count towards nCnd and dicCnd.
                    if (type != BTSJudgOKNG.BTSJudgOKNG.type.None)
                    {
                        nCnd++;
                        if (!dicCnd.ContainsKey(type))
                        {
                            dicCnd.Add(type, 0);
                        }
                        else
                        {
                            dicCnd[type]++;
                        }
                    }
                }
            }

            // With no counted row, JudgMessage6 is shown and the apply stops.
            if (nCnd <= 0)
            {
                MessageBox.Show(Resource.Resource.JudgMessage6, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // In BTS常规筛选 every type listed in DFDdcrType must have a row; the loop stops at the
            // first listed type without one and names it through Text(item) in JudgMsgCnd.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BTS常规筛选)
            {
                foreach (BTSJudgOKNG.BTSJudgOKNG.type item in BTSJudgOKNG.BTSJudgOKNG.DFDdcrType)
                {
                    if (!dicCnd.ContainsKey(item))
                    {
                        MessageBox.Show(string.Format(Resource.Resource1.JudgMsgCnd, BTSJudgOKNG.BTSJudgOKNG.Text(item)), Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the page into _sysConfig. Any exception, such as int.Parse on a non-numeric
        /// result code, is only logged. Result codes are written only after every row was read
        /// and the conditions were saved.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                // The flag is stored even when judgment is off; the grids and result codes are
                // then left as they already were in _sysConfig.
                _sysConfig.bIsBTSjudgeBar = chkPerformAutoJudg.Checked;
                if (chkPerformAutoJudg.Checked)
                {
                    Dictionary<BTSJudgOKNGResult.type, int> dicResults = new Dictionary<BTSJudgOKNGResult.type, int>();
                    foreach (DataGridViewRow dr in dataGridViewCustomResults.Rows)
                    {
                        // A null type or value cell throws here; since this happens before any
                        // save, the catch leaves everything in _sysConfig unchanged except
                        // bIsBTSjudgeBar.
                        BTSJudgOKNGResult.type judgType = BTSJudgOKNGResult.TextToType(dr.Cells[colCustomType.Name].Value.ToString());
                        int    judgValue = int.Parse(dr.Cells[colCustomValue.Name].Value.ToString());
                        // The indexer is used so two rows with the same type text keep the later
                        // value instead of throwing.
                        dicResults[judgType] = judgValue;
                    }

                    // The save method matches the grid that OnApply checked and SetConfig showed
                    // for the same mode.
                    if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.静置拓容)
                    {
                        dataGridViewDcrJudgCndSelectSave();
                    }
                    else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.细胞脱注)
                    {
                        dataGridViewJudgSaveXJTN();
                    }
                    else
                    {
                        dataGridViewJudgSave();
                    }

                    // Clearing first means result types that are no longer rows of the grid, such
                    // as those of another mode's list, are dropped from DicJudgResults.
                    _sysConfig.DicJudgResults.Clear();
                    foreach (KeyValuePair<BTSJudgOKNGResult.type, int> item in dicResults)
                    {
                        _sysConfig.DicJudgResults[item.Key] = item.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds _sysConfig.BTSjudg from dataGridViewJudgCndXJTN as type to four strings.
        /// SetConfig writes the four strings back into the same four columns, so the slot order
        /// here and there must stay the same.
        /// </summary>
        private void dataGridViewJudgSaveXJTN()
        {
            Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, string[]> dicJudg = new Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, string[]>();
            foreach (DataGridViewRow dr in dataGridViewJudgCndXJTN.Rows)
            {
                if (dr.Cells[xjtnColParam.Name].Value != null)
                {
                    BTSJudgOKNG.BTSJudgOKNG.type type = BTSJudgOKNG.BTSJudgOKNG.TextToType(dr.Cells[xjtnColParam.Name].Value.ToString());

                    // Slots: [0] lower operator (xjtnColValue1), [1] its value, [2] upper operator
                    // (xjtnColValue3), [3] its value. A null cell becomes an empty string, so
                    // every slot is non-null.
                    string[] strArr = new string[4];
                    if (dr.Cells[xjtnColValue1.Name].Value == null)
                    {
                        strArr[0] = "";
                    }
                    else
                    {
                        strArr[0] = dr.Cells[xjtnColValue1.Name].Value.ToString();
                    }
                    
                    if(dr.Cells[xjtnColValue2.Name].Value == null)
                    {
                        strArr[1] = "";
                    }
                    else
                    {
                        strArr[1] = dr.Cells[xjtnColValue2.Name].Value.ToString();
                    }
                    
                    if (dr.Cells[xjtnColValue3.Name].Value == null)
                    {
                        strArr[2] = "";
                    }
                    else
                    {
                        strArr[2] = dr.Cells[xjtnColValue3.Name].Value.ToString();
                    }
                    
                    if (dr.Cells[xjtnColValue4.Name].Value == null)
                    {
                        strArr[3] = "";
                    }
                    else
                    {
                        strArr[3] = dr.Cells[xjtnColValue4.Name].Value.ToString();
                    }

                    // Add throws on a repeated type; the dropdown trimming in
                    // dataGridViewJudgCndXJTN_EditingControlShowing keeps each type to one row. A
                    // throw would reach GetConfig's catch with BTSjudg not replaced.
                    dicJudg.Add(type, strArr);
                }
            }
            // The new dictionary replaces the old one, so rows deleted from the grid also
            // disappear from the config.
            _sysConfig.BTSjudg = dicJudg;
        }
        /// <summary>
        /// Same as dataGridViewJudgSaveXJTN for dataGridViewJudgCnd; here the slots are ColValue1
        /// (min), ColValue2 (max), ColValue3 (step) and ColValue4 (yes/no choice), in that order.
        /// </summary>
        private void dataGridViewJudgSave()
        {
            Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, string[]> dicJudg = new Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, string[]>();
            foreach (DataGridViewRow dr in dataGridViewJudgCnd.Rows)
            {
                if (dr.Cells[ColParam.Name].Value != null)
                {
                    BTSJudgOKNG.BTSJudgOKNG.type type = BTSJudgOKNG.BTSJudgOKNG.TextToType(dr.Cells[ColParam.Name].Value.ToString());

                    string[] strArr = new string[4];
                    if (dr.Cells[ColValue1.Name].Value == null)
                    {
                        strArr[0] = "";
                    }
                    else
                    {
                        strArr[0] = dr.Cells[ColValue1.Name].Value.ToString();
                    }
                    
                    if(dr.Cells[ColValue2.Name].Value == null)
                    {
                        strArr[1] = "";
                    }
                    else
                    {
                        strArr[1] = dr.Cells[ColValue2.Name].Value.ToString();
                    }
                    
                    if (dr.Cells[ColValue3.Name].Value == null)
                    {
                        strArr[2] = "";
                    }
                    else
                    {
                        strArr[2] = dr.Cells[ColValue3.Name].Value.ToString();
                    }
                    
                    if (dr.Cells[ColValue4.Name].Value == null)
                    {
                        strArr[3] = "";
                    }
                    else
                    {
                        strArr[3] = dr.Cells[ColValue4.Name].Value.ToString();
                    }

                    // A repeated type throws here as well;
                    // dataGridViewJudgCnd_EditingControlShowing keeps each type to one row.
                    dicJudg.Add(type, strArr);
                }
            }
            _sysConfig.BTSjudg = dicJudg;
        }
        /// <summary>
        /// Writes two dictionaries from dataGridViewDcrJudgCndSelect: DCRjudg keeps every complete
        /// row with its check state, and BTSjudg gets a single DCR condition built from the checked
        /// row's range.
        /// </summary>
        private void dataGridViewDcrJudgCndSelectSave()
        {
            Dictionary<int, string[]> dicJudg = new Dictionary<int, string[]>();
            Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, string[]> dicJudg1 = new Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, string[]>();
            // count numbers the complete rows from 1, so DCRjudg keys run 1..n in grid order with
            // no gaps even when incomplete rows are skipped.
            int count = 0;
            foreach (DataGridViewRow dr in dataGridViewDcrJudgCndSelect.Rows)
            {
                // A row missing its model, min or max is left out of both dictionaries; this also
                // drops the empty new row.
                if (dr.Cells[ColType.Index].Value != null && dr.Cells[ColDcrMin.Index].Value != null && dr.Cells[ColDcrMax.Index].Value != null)
                {
                    count++;
                    string[] strArr  = new string[4];
                    string[] strArr1 = new string[4];

                    // Slot [0] holds the check state as the text true or false, which SetConfig
                    // turns back with Convert.ToBoolean; slots [1] to [3] are model, min and max.
                    strArr[1] = dr.Cells[ColType.Index].Value.ToString();
                    strArr[2] = dr.Cells[ColDcrMin.Index].Value.ToString();
                    strArr[3] = dr.Cells[ColDcrMax.Index].Value.ToString();
                    // Convert.ToBoolean returns false for a null Value, so a check box never
                    // touched counts as unchecked.
                    if (Convert.ToBoolean(dr.Cells[ColCheck.Index].Value))
                    {
                        strArr[0]  = "true";
                        // Only the first two slots of strArr1 are filled, min then max; [2] and
                        // [3] stay null.
                        strArr1[0] = dr.Cells[ColDcrMin.Index].Value.ToString();
                        strArr1[1] = dr.Cells[ColDcrMax.Index].Value.ToString();

                        // The first checked row supplies the DCR condition. Each later checked row
                        // shows JudgMessage7, is still stored in DCRjudg as true, and leaves
                        // BTSjudg as it is.
                        if (!dicJudg1.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.DCR))
                        {
                            dicJudg1.Add(BTSJudgOKNG.BTSJudgOKNG.type.DCR, strArr1);
                        }
                        else
                        {
                            MessageBox.Show(Resource.Resource.JudgMessage7, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        strArr[0] = "false";
                    }


                    dicJudg.Add(count, strArr);
                }
            }
            // Both dictionaries are replaced together; in this mode BTSjudg holds at most one
            // entry, the DCR one.
            _sysConfig.DCRjudg = dicJudg;
            _sysConfig.BTSjudg = dicJudg1;
        }

        /// <summary>
        /// Loads _sysConfig into the page for the current start mode: lays out the visible
        /// condition grid, sets the check box, picks the type lists, fills the result and condition
        /// grids, and then applies permissions. An exception is logged and loading stops at that
        /// point.
        /// </summary>
        public override void SetConfig()
        {
            // Without edit rights the group and its child grids stay enabled so they can be
            // scrolled and read, but the check box is disabled; chkPerformAutoJudg_Checked below
            // then makes the grids read-only because _enableEdit is false.
            if (!_enableEdit)
            {
                grpPerformAutoJudg.Enabled = true;
                foreach (Control control in grpPerformAutoJudg.Controls)
                {
                    control.Enabled = true;
                }
                chkPerformAutoJudg.Enabled = false;
            }

            // _loading stays true while cells are filled and is cleared after the try/catch, so it
            // is also cleared when loading throws.
            _loading = true;
            try
            {
                // The chosen grid is moved onto dataGridViewJudgCnd's spot and the group is cut
                // just below it.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.静置拓容)
                {
                    dataGridViewDcrJudgCndSelect.Visible = true;
                    dataGridViewJudgCnd.Visible = false;
                    dataGridViewDcrJudgCndSelect.Location = dataGridViewJudgCnd.Location;
                    // With the designer values, Y 175 plus height 152 plus 10 gives a group height
                    // of 337.
                    grpPerformAutoJudg.Height = dataGridViewDcrJudgCndSelect.Location.Y + dataGridViewDcrJudgCndSelect.Height + 10;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.细胞脱注)
                {
                    dataGridViewDcrJudgCndSelect.Visible = false;
                    dataGridViewJudgCndXJTN.Visible = true;
                    dataGridViewJudgCnd.Visible = false;
                    // The designer places dataGridViewJudgCndXJTN at Y 499; moving it to Y 175
                    // gives the same 337-pixel group.
                    dataGridViewJudgCndXJTN.Location = dataGridViewJudgCnd.Location;
                    grpPerformAutoJudg.Height = dataGridViewJudgCndXJTN.Location.Y + dataGridViewJudgCndXJTN.Height + 10;
                }
                else
                {
                    // Here, as in the 静置拓容 branch, dataGridViewJudgCndXJTN keeps its designer spot
                    // at Y 499, below the bottom of the 337-pixel group.
                    dataGridViewDcrJudgCndSelect.Visible = false;
                    dataGridViewJudgCnd.Visible = true;
                    grpPerformAutoJudg.Height = dataGridViewJudgCnd.Location.Y + dataGridViewJudgCnd.Height + 10;
                }

                // In 光量电流一体机 judgment is forced on in _sysConfig itself and the check box is
                // locked, so the user cannot turn it off.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.光量电流一体机)
                {
                    _sysConfig.bIsBTSjudgeBar = true;
                    chkPerformAutoJudg.Enabled = false;
                }
                // Setting Checked raises CheckedChanged only when the value changes, so the
                // explicit call below applies the read-only state and colours in either case.
                chkPerformAutoJudg.Checked = _sysConfig.bIsBTSjudgeBar;
                chkPerformAutoJudg_Checked();

                // types fills the parameter dropdown and resultTypes the rows of the result grid;
                // every mode branch below sets both.
                BTSJudgOKNG.BTSJudgOKNG.type[] types = null;
                BTSJudgOKNGResult.type[] resultTypes = null;

                // These DCR-style modes, 静置拓容 among them, share DcrType and its result list.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCR || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BTS打点 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.静置拓容 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.正极DCR || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.小盘线 ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiniSelector || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Mini08C_DCR || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Mini新小盘)
                {
                    types       = BTSJudgOKNG.BTSJudgOKNG.DcrType;
                    resultTypes = BTSJudgOKNGResult.DcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.库伦交点仪)
                {
                    types       = BTSJudgOKNG.BTSJudgOKNG.KbCapDcrType;
                    resultTypes = BTSJudgOKNGResult.KbCapDcrType;

                    // In 库伦交点仪 the four result codes are set to 0, 1, 2 and 3 on every load,
                    // replacing stored values before the result grid is filled from them.
                    _sysConfig.DicJudgResults[BTSJudgOKNGResult.type.OverCapOK]  = 0;
                    _sysConfig.DicJudgResults[BTSJudgOKNGResult.type.Capacity]   = 1;
                    _sysConfig.DicJudgResults[BTSJudgOKNGResult.type.OverCapNG]  = 2;
                    _sysConfig.DicJudgResults[BTSJudgOKNGResult.type.UnderCapNG] = 3;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.细胞脱注)
                {
                    // 细胞脱注 fills xjtnColParam instead of ColParam in the loop further down.
                    types       = BTSJudgOKNG.BTSJudgOKNG.XJTNCapDcrType;
                    resultTypes = BTSJudgOKNGResult.XjtnType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BTS常规筛选)
                {
                    // BTS常规筛选 offers the DFDdcrType parameters, and dataGridViewJudg_Judg requires
                    // a row for each of them in this mode, so every offered parameter has to be
                    // used.
                    types       = BTSJudgOKNG.BTSJudgOKNG.DFDdcrType;
                    resultTypes = BTSJudgOKNGResult.DFDdcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DFD112)
                {
                    types       = BTSJudgOKNG.BTSJudgOKNG.Default112Type;
                    resultTypes = BTSJudgOKNGResult.DFD112Type;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LW112)
                {
                    types = BTSJudgOKNG.BTSJudgOKNG.DefaultLW112Type;
                    resultTypes = BTSJudgOKNGResult.DFDLW112Type;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.精密一体机 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.脉冲分容 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BTSPF)
                {
                    types       = BTSJudgOKNG.BTSJudgOKNG.JMYW_DefaultType;
                    resultTypes = BTSJudgOKNGResult.DefaultType;
                }
                else if (SystemSet.StartMode.AHJF == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.前段化成 == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.后段化成 == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.SORTING == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.异常电芯释放 == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.QT容量统计 == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.QTS11_DCH == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
                {
                    // These modes, together with LW112, also get the capacity-grade header
                    // override in dataGridViewJudgCnd_CurrentCellChanged.
                    types = BTSJudgOKNG.BTSJudgOKNG.AHLS_DefaultType;
                    resultTypes = BTSJudgOKNGResult.AhlsType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.FormationPolar || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QTJC)
                {
                    types       = BTSJudgOKNG.BTSJudgOKNG.DcrType;
                    // FormationPolar and QTJC pair the DCR parameter list with the DFDdcrType
                    // result list.
                    resultTypes = BTSJudgOKNGResult.DFDdcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.聚能组合工步)
                {
                    types       = BTSJudgOKNG.BTSJudgOKNG.JQDcrType;
                    resultTypes = BTSJudgOKNGResult.JQdcrType;
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CTE30)
                {
                    types = BTSJudgOKNG.BTSJudgOKNG.CTEType;
                    resultTypes = BTSJudgOKNGResult.CTEDefaultType;
                }
                else
                {
                    // Any other mode uses the default parameter and result lists.
                    types       = BTSJudgOKNG.BTSJudgOKNG.DefaultType;
                    resultTypes = BTSJudgOKNGResult.DefaultType;
                }

                // One result row is added per entry of resultTypes, so the grid shows only this
                // mode's result codes.
                dataGridViewCustomResults.Rows.Clear();
                foreach (BTSJudgOKNGResult.type item in resultTypes)
                {
                    dataGridViewCustomResults.Rows.Add();
                    DataGridViewRow dr = dataGridViewCustomResults.Rows[dataGridViewCustomResults.RowCount - 1];
                    dr.Cells[colCustomType.Name].Value = BTSJudgOKNGResult.Text(item);

                    // A type with no stored code is left empty; OnApply then refuses it while
                    // judgment is on.
                    if (_sysConfig.DicJudgResults.ContainsKey(item))
                    {
                        dr.Cells[colCustomValue.Name].Value = _sysConfig.DicJudgResults[item];
                    }
                }

                // Parameter names go into the Items of the parameter column in use; the editing
                // dropdown is built from these and trimmed per edit in the EditingControlShowing
                // handlers.
                foreach (BTSJudgOKNG.BTSJudgOKNG.type item in types)
                {
                    if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.细胞脱注)
                    {
                        xjtnColParam.Items.Add(BTSJudgOKNG.BTSJudgOKNG.Text(item));
                    }
                    else
                    {
                        ColParam.Items.Add(BTSJudgOKNG.BTSJudgOKNG.Text(item));
                    }
                }

                // Stored conditions are loaded into the mode's grid, which is cleared first.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.静置拓容)
                {
                    dataGridViewDcrJudgCndSelect.Rows.Clear();
                    foreach (KeyValuePair<int, string[]> item in _sysConfig.DCRjudg)
                    {
                        int index = dataGridViewDcrJudgCndSelect.Rows.Add();
                        // A stored array of any length other than 4 still adds a row, left blank.
                        if (item.Value.Length == 4)
                        {
                            // Convert.ToBoolean parses the true/false text written by
                            // dataGridViewDcrJudgCndSelectSave.
                            dataGridViewDcrJudgCndSelect.Rows[index].Cells[ColCheck.Index].Value  = Convert.ToBoolean(item.Value[0]);
                            dataGridViewDcrJudgCndSelect.Rows[index].Cells[ColType.Index].Value   = item.Value[1];
                            dataGridViewDcrJudgCndSelect.Rows[index].Cells[ColDcrMin.Index].Value = item.Value[2];
                            dataGridViewDcrJudgCndSelect.Rows[index].Cells[ColDcrMax.Index].Value = item.Value[3];
                        }
                    }
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.细胞脱注)
                {
                    dataGridViewJudgCndXJTN.Rows.Clear();
                    foreach (KeyValuePair<BTSJudgOKNG.BTSJudgOKNG.type, string[]> item in _sysConfig.BTSjudg)
                    {
                        int index = dataGridViewJudgCndXJTN.Rows.Add();
                        if (item.Value.Length == 4)
                        {
                            // The stored type is turned back into its display text; a text missing
                            // from the column's Items fails formatting, which reaches the
                            // dataGridViewJudgCndXJTN_DataError handler.
                            dataGridViewJudgCndXJTN.Rows[index].Cells[xjtnColParam.Name].Value  = BTSJudgOKNG.BTSJudgOKNG.Text(item.Key);
                            dataGridViewJudgCndXJTN.Rows[index].Cells[xjtnColValue1.Name].Value = item.Value[0];
                            dataGridViewJudgCndXJTN.Rows[index].Cells[xjtnColValue2.Name].Value = item.Value[1];
                            dataGridViewJudgCndXJTN.Rows[index].Cells[xjtnColValue3.Name].Value = item.Value[2];
                            dataGridViewJudgCndXJTN.Rows[index].Cells[xjtnColValue4.Name].Value = item.Value[3];
                        }
                    }
                }
                else
                {
                    dataGridViewJudgCnd.Rows.Clear();
                    foreach (KeyValuePair<BTSJudgOKNG.BTSJudgOKNG.type, string[]> item in _sysConfig.BTSjudg)
                    {
                        int index = dataGridViewJudgCnd.Rows.Add();
                        if (item.Value.Length == 4)
                        {
                            // Slots go back in the order dataGridViewJudgSave wrote them: min,
                            // max, step and the ColValue4 choice.
                            dataGridViewJudgCnd.Rows[index].Cells[ColParam.Name].Value  = BTSJudgOKNG.BTSJudgOKNG.Text(item.Key);
                            dataGridViewJudgCnd.Rows[index].Cells[ColValue1.Name].Value = item.Value[0];
                            dataGridViewJudgCnd.Rows[index].Cells[ColValue2.Name].Value = item.Value[1];
                            dataGridViewJudgCnd.Rows[index].Cells[ColValue3.Name].Value = item.Value[2];
                            dataGridViewJudgCnd.Rows[index].Cells[ColValue4.Name].Value = item.Value[3];
                        }
                    }
                }

                // Permissions run last so their ReadOnly settings are applied after the check box
                // has set the grids' editability.
                InitUserManager();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// 权限管理。
        /// </summary>
        private void InitUserManager()
        {
            // Without the custom-results right the whole result grid turns read-only;
            // chkPerformAutoJudg_Checked only switches colCustomValue, so this lock stays when the
            // box is toggled.
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConJudgResultCustomResults, false))
            {
                dataGridViewCustomResults.ReadOnly = true;
            }

            // The DCR-grid column locks are applied here and again after every check box change.
            EnableDataGridViewDcrJudgCndSelect();
        }

        /// <summary>
        /// 权限管理。
        /// </summary>
        private void EnableDataGridViewDcrJudgCndSelect()
        {
            // Without this right the check column cannot be changed, so the checked row keeps its
            // stored choice.
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConJudgResultTestType, false))
            {
                ColCheck.ReadOnly = true;
            }

            // Without this right model and both DCR bounds are locked; the check column depends on
            // its own right above.
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConJudgResultEditTypeAndRange, false))
            {
                ColType.ReadOnly   = true;
                ColDcrMin.ReadOnly = true;
                ColDcrMax.ReadOnly = true;
            }
        }

        /// <summary>
        /// Accepts an empty result code or a number in colCustomValue; any other text keeps the
        /// user in the cell.
        /// </summary>
        private void dataGridViewCustomResults_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                dataGridViewCustomResults.EndEdit();
                // Negative indexes belong to header cells and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // "判断结果"列。
                if (e.ColumnIndex == colCustomValue.Index)
                {
                    DataGridViewCell cell = dataGridViewCustomResults.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    string inputStr       = string.Empty;
                    if(cell.Value != null)
                    {
                        inputStr = cell.Value.ToString();
                    }

                    // Blank is accepted here so the user can leave the cell; OnApply refuses it
                    // later when judgment is on.
                    if (string.IsNullOrWhiteSpace(inputStr))
                    {
                        return;
                    }
                    // Setting e.Cancel keeps the cell in edit mode with the rejected text until it
                    // is fixed or emptied.
                    if (!ValueValidate.IsNumber(inputStr))
                    {
                        MessageBox.Show(Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checks the numeric cells ColValue1 to ColValue3 of dataGridViewJudgCnd from the pending
        /// text, refusing non-numbers and negative values; blank is let through.
        /// </summary>
        private void dataGridViewJudgCnd_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridViewCell cell = dataGridViewJudgCnd.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // EditedFormattedValue is the text being typed, which is not yet in Value while
            // validation runs.
            if (cell.EditedFormattedValue == null)
            {
                return;
            }

            string inputStr = cell.EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(inputStr))
            {
                return;
            }

            // The parameter and ColValue4 are combo boxes filled from fixed lists, so they are not
            // tested as numbers.
            if (e.ColumnIndex == ColParam.Index || e.ColumnIndex == ColValue4.Index)
            {
                return;
            }
            // Example: abc shows inputFormatErr; TryParse then leaves value at 0, so no second
            // message follows.
            if (!ValueValidate.IsNumber(inputStr))
            {
                MessageBox.Show(Resource.Resource.inputFormatErr);
                e.Cancel = true;
            }
            Double value = 0.0;
            Double.TryParse(inputStr, out value);

            // Zero is accepted; only values below 0.0 are refused, for example -2 if IsNumber lets
            // it through.
            if (value < 0.0)
            {
                MessageBox.Show(Resource.Resource.canNotSetNegative);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps each dataGridViewJudgCndXJTN row's operator and value cells consistent: clearing
        /// an operator clears its value, a value cannot be typed without its operator, and a value
        /// next to a set operator must be a number.
        /// </summary>
        private void dataGridViewJudgCndXJTN_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // Rows with no parameter chosen are not checked at all.
            if (dataGridViewJudgCndXJTN.Rows[e.RowIndex].Cells[xjtnColParam.Index].EditedFormattedValue.ToString() == string.Empty)
            {
                return;
            }

            string inputstr = dataGridViewJudgCndXJTN.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
            // rule1 is the lower operator (blank, > or >=) and rule2 the upper one (blank, < or
            // <=), read from their pending text so an operator being changed right now counts.
            string rule1 = dataGridViewJudgCndXJTN.Rows[e.RowIndex].Cells[xjtnColValue1.Index].EditedFormattedValue.ToString();
            string rule2 = dataGridViewJudgCndXJTN.Rows[e.RowIndex].Cells[xjtnColValue3.Index].EditedFormattedValue.ToString();

            // Example: changing xjtnColValue1 from >= to blank empties xjtnColValue2 of that row;
            // the upper pair is handled the same way.
            if (e.ColumnIndex == xjtnColValue1.Index || e.ColumnIndex == xjtnColValue3.Index)
            {
                if (rule1 == string.Empty)
                {
                    dataGridViewJudgCndXJTN.Rows[e.RowIndex].Cells[xjtnColValue2.Index].Value = "";
                }
                if (rule2 == string.Empty)
                {
                    dataGridViewJudgCndXJTN.Rows[e.RowIndex].Cells[xjtnColValue4.Index].Value = "";
                }
            }
            else if (e.ColumnIndex == xjtnColValue2.Index || e.ColumnIndex == xjtnColValue4.Index)
            {
                // value1 and value2 are the pending texts of the two value cells of the row.
                string value1 = dataGridViewJudgCndXJTN.Rows[e.RowIndex].Cells[xjtnColValue2.Index].EditedFormattedValue.ToString();
                string value2 = dataGridViewJudgCndXJTN.Rows[e.RowIndex].Cells[xjtnColValue4.Index].EditedFormattedValue.ToString();
                // A non-blank value in the column being left is refused while its operator is
                // blank.
                if (rule1 == string.Empty && (e.ColumnIndex == xjtnColValue2.Index) && value1 != string.Empty)
                {
                    MessageBox.Show(Resource.Resource.OperatorNullValueNotSet);
                    e.Cancel = true;
                    return;
                }
                if (rule2 == string.Empty && (e.ColumnIndex == xjtnColValue4.Index) && value2 != string.Empty)
                {
                    MessageBox.Show(Resource.Resource.OperatorNullValueNotSet);
                    e.Cancel = true;
                    return;
                }

                // Non-numeric text is refused only when the edited value column has an operator;
                // with a blank operator the checks above already apply.
                if (!ValueValidate.IsNumber(inputstr))
                {
                    if ((rule2 != string.Empty && e.ColumnIndex == xjtnColValue4.Index) || (rule1 != string.Empty && e.ColumnIndex == xjtnColValue2.Index))
                    {
                        MessageBox.Show(Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Used by dataGridViewJudgXJTN_Judg for operator-type rows; returns false after a message
        /// that starts with the one-based row number. Rules: at least one operator, no value
        /// without its operator, a number beside each set operator, and the lower value not above
        /// the upper when both are set.
        /// </summary>
        private bool XJTN_JudgeValueIsRequire(int nRowIndex)
        {
            // The caller passes only rows whose parameter Value is not null, so ToString is
            // reached safely; an empty parameter needs nothing further.
            if (dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColParam.Index].Value.ToString() == string.Empty)
            {
                return true;
            }

            string rule1 = "";
            string rule2 = "";

            if(dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColValue1.Index].Value != null)
            {
                rule1 = dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColValue1.Index].Value.ToString();
            }

            if(dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColValue3.Index].Value != null)
            {
                rule2 = dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColValue3.Index].Value.ToString();
            }

            // For row index 2 the message carries the number 3, since nRowIndex + 1 is shown.
            if (rule1 == string.Empty && rule2 == string.Empty)
            {
                MessageBox.Show("第 " + (nRowIndex + 1).ToString() + " 行" + Resource.Resource.canNotAllOperatorNull);
                return false;
            }

            string value1 = "";
            string value2 = "";
            if (dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColValue2.Index].Value != null)
            {
                value1 = dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColValue2.Index].Value.ToString();
            }

            if (dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColValue4.Index].Value != null)
            {
                value2 = dataGridViewJudgCndXJTN.Rows[nRowIndex].Cells[xjtnColValue4.Index].Value.ToString();
            }

            // A value left over from an earlier operator is refused once that operator is blank.
            if (rule1 == string.Empty && value1 != string.Empty)
            {
                MessageBox.Show("第 " + (nRowIndex + 1).ToString() + " 行" + Resource.Resource.OperatorNullValueNotSet);
                return false;
            }
            if (rule2 == string.Empty && value2 != string.Empty)
            {
                MessageBox.Show("第 " + (nRowIndex + 1).ToString() + " 行" + Resource.Resource.OperatorNullValueNotSet);
                return false;
            }

            // Each set operator needs a numeric value beside it; with only >= set, the upper value
            // is not tested as a number.
            if ((!ValueValidate.IsNumber(value1) && rule1 != string.Empty) || (rule2 != string.Empty && !ValueValidate.IsNumber(value2)))
            {
                MessageBox.Show("第 " + (nRowIndex + 1).ToString() + " 行" + Resource.Resource.inputFormatErr);
                return false;
            }

            // Example: >= 3.0 and < 2.0 are refused because 3.0 > 2.0; equal bounds such as >= 3
            // and <= 3 pass, unlike the strict min below max check used for the range types.
            if (rule1 != string.Empty && rule2 != string.Empty)
            {
                double doubleValue1 = 0.0;
                double doubleValue2 = 0.0;
                Double.TryParse(value1, out doubleValue1);
                Double.TryParse(value2, out doubleValue2);
                if (doubleValue1 > doubleValue2)
                {
                    MessageBox.Show("第 " + (nRowIndex + 1).ToString() + " 行" + Resource.Resource.canNotNumMinMaxError);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each time the current cell moves, sets the four value headers and the ReadOnly state of
        /// the current row's value cells from that row's parameter. Headers belong to the columns,
        /// so they describe the current row only, while the ReadOnly flags stay set on every row
        /// visited.
        /// </summary>
        private void dataGridViewJudgCnd_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridViewJudgCnd.CurrentCell == null)
            {
                return;
            }
            int rowIndex    = dataGridViewJudgCnd.CurrentCell.RowIndex;
            int columnIndex = dataGridViewJudgCnd.CurrentCell.ColumnIndex;
            if (rowIndex < 0 || columnIndex < 0)
            {
                return;
            }
            // A null parameter is treated as empty, which locks all four value cells in the last
            // branch.
            string selectParam = string.Empty;
            if(dataGridViewJudgCnd.Rows[rowIndex].Cells[ColParam.Index].Value != null)
            {
                selectParam = dataGridViewJudgCnd.Rows[rowIndex].Cells[ColParam.Index].Value.ToString();
            }
            if (!string.IsNullOrWhiteSpace(selectParam))
            {
                // Voltage types take min and max in mV plus a designated step; ColValue4 is
                // locked.
                if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压DP1) || 
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压DP2) || 
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压Ttp1) || 
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压Ttp2) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压CP) || 
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压TTP) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压DP) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Balance) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.分选CP) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.分容CP) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压DPR) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压TTPR)
                    )
                {
                    ColValue1.HeaderText                                 = string.Format("{0}({1})", Resource.Resource.minValue, "mV");
                    ColValue2.HeaderText                                 = string.Format("{0}({1})", Resource.Resource.maxValue, "mV");
                    ColValue3.HeaderText                                 = Resource.Resource.designetedStep;
                    ColValue4.HeaderText                                 = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow2;

                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Capacity) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Capgrade))
                {
                    // Capacity and Capgrade use all four cells: min and max in mAh, a step, and
                    // the yes/no choice in ColValue4 that JudgComboBox_SelectedIndexChanged
                    // presets.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mAh");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mAh");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = Resource.Resource.JudgShow3;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow4;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Spec) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.匹配) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.总容量))
                {
                    // Single-value types open only ColValue1.
                    ColValue1.HeaderText = string.Format("{0}", Resource.Resource.JudgShow5);
                    ColValue2.HeaderText = "";
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow6;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCR) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.下极耳短路判别) || 
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DPR) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.短路判别))
                {
                    // Resistance types take min and max in mΩ only; the tooltip is not changed
                    // here, so it keeps whatever was set before.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mΩ");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mΩ");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DPF))
                {
                    // DPF takes a min and max pair in F with no step.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.能量q) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Power))
                {
                    // 能量q and Power take a min and max pair labelled in V.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "V");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "V");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH1))
                {
                    // DCH1 to DCH5 each use the same F min and max layout as DPF.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH2))
                {
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH3))
                {
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH4))
                {
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH5))
                {
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.PF1Cap) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.PF2Cap) || 
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DPF1) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DPF2) || 
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压分容10) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压分容15))
                {
                    // These capacity-like types use the mAh range and step layout without
                    // ColValue4.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mAh");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mAh");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow2;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.能量q1) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.能量kwh) ||
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.能量q2) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.能量q3))
                {
                    // Energy types use the same range and step layout labelled in mWh.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mWh");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mWh");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow2;
                }
                else
                {
                    // Any other parameter clears the headers and locks all value cells.
                    ColValue1.HeaderText = "";
                    ColValue2.HeaderText = "";
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                // In these modes any type for which IsCapgrade is true gets the mAh range and step
                // layout, replacing what the chain above set for it.
                if (((SystemSet.StartMode.AHJF == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.前段化成 == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.后段化成 == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.SORTING == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.异常电芯释放 == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.QT容量统计 == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.QTS11_DCH == _sysConfigParam.sysSet.StartModee ||
                    SystemSet.StartMode.LW112 == _sysConfigParam.sysSet.StartModee || SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
                    && BTSJudgOKNG.BTSJudgOKNG.IsCapgrade(BTSJudgOKNG.BTSJudgOKNG.TextToType(selectParam))))
                {
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mAh");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mAh");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
            }
            else
            {
                // With no parameter chosen nothing in the row can be edited.
                ColValue1.HeaderText = "";
                ColValue2.HeaderText = "";
                ColValue3.HeaderText = "";
                ColValue4.HeaderText = "";
                dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue1.Name].ReadOnly = true;
                dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue2.Name].ReadOnly = true;
                dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue3.Name].ReadOnly = true;
                dataGridViewJudgCnd.Rows[rowIndex].Cells[ColValue4.Name].ReadOnly = true;
            }
        }

        /// <summary>
        /// Does the same for dataGridViewJudgCndXJTN, whose operator types use operator and value
        /// header pairs instead of min and max.
        /// </summary>
        private void dataGridViewJudgCndXJTN_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridViewJudgCndXJTN.CurrentCell == null)
            {
                return;
            }

            int rowIndex    = dataGridViewJudgCndXJTN.CurrentCell.RowIndex;
            int columnIndex = dataGridViewJudgCndXJTN.CurrentCell.ColumnIndex;
            if (rowIndex < 0 || columnIndex < 0)
            {
                return;
            }
            
            string selectParam = string.Empty;
            if (dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColParam.Index].Value != null)
            {
                selectParam = dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColParam.Index].Value.ToString();
            }

            if (!string.IsNullOrWhiteSpace(selectParam))
            {
                if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压DPR) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.电压TTPR))
                {
                    xjtnColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mV");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mV");
                    xjtnColValue3.HeaderText = Resource.Resource.designetedStep;
                    xjtnColValue4.HeaderText = "";
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = true;
                    // This tooltip is what outlasts the else of the PF1Cap test further down,
                    // which rewrites the headers and ReadOnly flags for this parameter.
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColParam.Index].ToolTipText = Resource.Resource.JudgShow2;

                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Capacity) ||
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Capgrade))
                {
                    xjtnColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mAh");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mAh");
                    xjtnColValue3.HeaderText = Resource.Resource.designetedStep;
                    xjtnColValue4.HeaderText = Resource.Resource.JudgShow3;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColParam.Index].ToolTipText = Resource.Resource.JudgShow4;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Spec) ||
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.匹配) || 
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.总容量))
                {
                    xjtnColValue1.HeaderText = string.Format("{0}", Resource.Resource.JudgShow5);
                    xjtnColValue2.HeaderText = "";
                    xjtnColValue3.HeaderText = "";
                    xjtnColValue4.HeaderText = "";
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = true;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColParam.Index].ToolTipText = Resource.Resource.JudgShow6;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCR) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.下极耳短路判别) ||
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DPR) || selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.短路判别))
                {
                    xjtnColValue1.HeaderText = string.Format("运算符");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "mΩ");
                    xjtnColValue3.HeaderText = string.Format("运算符");
                    xjtnColValue4.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "mΩ");
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DPF))
                {
                    xjtnColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    xjtnColValue3.HeaderText = "";
                    xjtnColValue4.HeaderText = "";
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = true;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.能量q) ||
                         selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Power))
                {
                    xjtnColValue1.HeaderText = string.Format("运算符");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "V");
                    xjtnColValue3.HeaderText = string.Format("运算符");
                    xjtnColValue4.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "V");
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH1))
                {
                    xjtnColValue1.HeaderText = string.Format("运算符");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    xjtnColValue3.HeaderText = string.Format("运算符");
                    xjtnColValue4.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH2))
                {
                    xjtnColValue1.HeaderText = string.Format("运算符");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    xjtnColValue3.HeaderText = string.Format("运算符");
                    xjtnColValue4.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH3))
                {
                    xjtnColValue1.HeaderText = string.Format("运算符");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    xjtnColValue3.HeaderText = string.Format("运算符");
                    xjtnColValue4.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH4))
                {
                    xjtnColValue1.HeaderText = string.Format("运算符");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    xjtnColValue3.HeaderText = string.Format("运算符");
                    xjtnColValue4.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                }
                else if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.DCH5))
                {
                    xjtnColValue1.HeaderText = string.Format("运算符");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    xjtnColValue3.HeaderText = string.Format("运算符");
                    xjtnColValue4.HeaderText = string.Format("{0}({1})", Resource.Resource.value, "F");
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                }
                // This is a separate if, so its else runs for every parameter other than PF1Cap
                // and PF2Cap and replaces the headers and ReadOnly flags set by the chain above
                // with the generic operator and value layout; tooltips set above stay.
                if (selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.PF1Cap) ||
                    selectParam == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.PF2Cap))
                {
                    // PF1Cap and PF2Cap use min and max in mAh plus a step, with xjtnColValue4
                    // locked.
                    xjtnColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mAh");
                    xjtnColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mAh");
                    xjtnColValue3.HeaderText = Resource.Resource.designetedStep;
                    xjtnColValue4.HeaderText = "";
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColParam.Index].ToolTipText = Resource.Resource.JudgShow2;
                }
                else
                {
                    xjtnColValue1.HeaderText = "运算符";
                    xjtnColValue2.HeaderText = "值";
                    xjtnColValue3.HeaderText = "运算符";
                    xjtnColValue4.HeaderText = "值";
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
                }
            }
            else
            {
                // An empty parameter leaves all four cells editable, unlike dataGridViewJudgCnd;
                // dataGridViewJudgCndXJTN_CellValidating ignores such rows.
                xjtnColValue1.HeaderText = "运算符";
                xjtnColValue2.HeaderText = "值";
                xjtnColValue3.HeaderText = "运算符";
                xjtnColValue4.HeaderText = "值";
                dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue1.Name].ReadOnly = false;
                dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue2.Name].ReadOnly = false;
                dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue3.Name].ReadOnly = false;
                dataGridViewJudgCndXJTN.Rows[rowIndex].Cells[xjtnColValue4.Name].ReadOnly = false;
            }
        }

        /// <summary>
        /// Before the parameter dropdown opens, removes from the editing ComboBox the parameters
        /// already used in other rows, so each type can be picked for one row only and the
        /// Dictionary.Add in dataGridViewJudgSave and BTSjudg does not meet a repeat.
        /// </summary>
        private void dataGridViewJudgCnd_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only the parameter column is handled; ColValue4 also edits through a combo cell
                // and is let through.
                if (!(dataGridViewJudgCnd.CurrentCell is DataGridViewComboBoxCell))
                {
                    return;
                }
                if(ColParam.Index != dataGridViewJudgCnd.CurrentCell.ColumnIndex)
                {
                    return;
                }

                // The grid hands out this editing ComboBox; items are removed from it, not from
                // ColParam.Items.
                ComboBox cbo = (ComboBox)e.Control;

                foreach (DataGridViewRow dgvr in dataGridViewJudgCnd.Rows)
                {
                    if (dgvr.Cells[ColParam.Name].Value != null)
                    {
                        // The current row keeps its own parameter in the list so the selection
                        // stays valid.
                        if (dgvr.Index != dataGridViewJudgCnd.CurrentCell.RowIndex)
                        {
                            string keyItem = dgvr.Cells[ColParam.Name].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(keyItem))
                            {
                                cbo.Items.Remove(keyItem);
                            }
                        }
                    }
                }

                //当前编辑的CombBox加上事件委托
                cbo.SelectedIndexChanged -= new EventHandler(JudgComboBox_SelectedIndexChanged);
                // Removing first keeps the handler attached once, since the same editing control
                // comes back for later edits.
                cbo.SelectedIndexChanged += new EventHandler(JudgComboBox_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// When the parameter picked in the dropdown differs from the committed one, empties the
        /// row's value cells so old limits do not stay under a new type.
        /// </summary>
        private void JudgComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo            = (ComboBox)sender;
            int      currentColIndex = dataGridViewJudgCnd.CurrentCell.ColumnIndex;
            int      currentRowIndex = dataGridViewJudgCnd.CurrentCell.RowIndex;

            if (ColParam.Index == dataGridViewJudgCnd.Columns[currentColIndex].Index)
            {
                string selectStr        = cbo.Text;
                string currentCellValue = string.Empty;
                if (dataGridViewJudgCnd.CurrentCell.Value != null)
                {
                    currentCellValue = dataGridViewJudgCnd.CurrentCell.Value.ToString();
                }

                // Picking the committed parameter again leaves the values as they are.
                if (selectStr != currentCellValue)
                {
                    // Capacity and Capgrade preset ColValue4 to the no item added in
                    // RefreshLanguage; other types clear it.
                    if (selectStr == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Capacity) || selectStr == BTSJudgOKNG.BTSJudgOKNG.Text(BTSJudgOKNG.BTSJudgOKNG.type.Capgrade))
                    {
                        dataGridViewJudgCnd.Rows[currentRowIndex].Cells[ColValue1.Index].Value = string.Empty;
                        dataGridViewJudgCnd.Rows[currentRowIndex].Cells[ColValue2.Index].Value = string.Empty;
                        dataGridViewJudgCnd.Rows[currentRowIndex].Cells[ColValue3.Index].Value = string.Empty;
                        dataGridViewJudgCnd.Rows[currentRowIndex].Cells[ColValue4.Index].Value = Resource.Resource.no;
                    }
                    else
                    {
                        dataGridViewJudgCnd.Rows[currentRowIndex].Cells[ColValue1.Index].Value = string.Empty;
                        dataGridViewJudgCnd.Rows[currentRowIndex].Cells[ColValue2.Index].Value = string.Empty;
                        dataGridViewJudgCnd.Rows[currentRowIndex].Cells[ColValue3.Index].Value = string.Empty;
                        dataGridViewJudgCnd.Rows[currentRowIndex].Cells[ColValue4.Index].Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Same dropdown trimming for dataGridViewJudgCndXJTN, keeping types unique for
        /// dataGridViewJudgSaveXJTN.
        /// </summary>
        private void dataGridViewJudgCndXJTN_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (!(dataGridViewJudgCndXJTN.CurrentCell is DataGridViewComboBoxCell))
                {
                    return;
                }
                if (xjtnColParam.Index != dataGridViewJudgCndXJTN.CurrentCell.ColumnIndex)
                {
                    return;
                }

                ComboBox cbo = (ComboBox)e.Control;
                
                foreach (DataGridViewRow dgvr in dataGridViewJudgCndXJTN.Rows)
                {
                    if (dgvr.Cells[xjtnColParam.Name].Value != null)
                    {
                        if(dgvr.Index != dataGridViewJudgCndXJTN.CurrentCell.RowIndex)
                        {
                            string keyItem = dgvr.Cells[xjtnColParam.Name].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(keyItem))
                            {
                                cbo.Items.Remove(keyItem);
                            }
                        }
                    }
                }

                //当前编辑的CombBox加上事件委托
                cbo.SelectedIndexChanged -= new EventHandler(JudgComboBoxXJTN_SelectedIndexChanged);
                cbo.SelectedIndexChanged += new EventHandler(JudgComboBoxXJTN_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// XJTN counterpart of JudgComboBox_SelectedIndexChanged.
        /// </summary>
        private void JudgComboBoxXJTN_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            int currentColIndex = dataGridViewJudgCndXJTN.CurrentCell.ColumnIndex;
            int currentRowIndex = dataGridViewJudgCndXJTN.CurrentCell.RowIndex;

            if (xjtnColParam.Index == dataGridViewJudgCndXJTN.Columns[currentColIndex].Index)
            {
                string selectStr = cbo.Text;
                string currentCellValue = string.Empty;
                if(dataGridViewJudgCndXJTN.CurrentCell.Value != null)
                {
                    currentCellValue = dataGridViewJudgCndXJTN.CurrentCell.Value.ToString();
                }

                // Values are cleared only when the current row is the grid's last row; on other
                // rows a changed parameter keeps its old operator and value texts.
                if (selectStr != currentCellValue && dataGridViewJudgCndXJTN.Rows.Count-1 == currentRowIndex)
                {
                    dataGridViewJudgCndXJTN.Rows[currentRowIndex].Cells[xjtnColValue1.Index].Value = string.Empty;
                    dataGridViewJudgCndXJTN.Rows[currentRowIndex].Cells[xjtnColValue2.Index].Value = string.Empty;
                    dataGridViewJudgCndXJTN.Rows[currentRowIndex].Cells[xjtnColValue3.Index].Value = string.Empty;
                    dataGridViewJudgCndXJTN.Rows[currentRowIndex].Cells[xjtnColValue4.Index].Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Both a user click and SetConfig's change of Checked come through here.
        /// </summary>
        private void chkPerformAutoJudg_CheckedChanged(object sender, EventArgs e)
        {
            chkPerformAutoJudg_Checked();
        }

        /// <summary>
        /// Sets editability and background of all judgment grids from the check box and
        /// _enableEdit, then applies the permission locks of the DCR grid again.
        /// </summary>
        private void chkPerformAutoJudg_Checked()
        {
            // Editing needs both the box checked and edit rights; otherwise every grid is
            // read-only with a silver background.
            if (chkPerformAutoJudg.Checked && _enableEdit)
            {
                // Only the value column of the result grid is switched; its type column stays
                // read-only from the designer, and a grid-wide lock set in InitUserManager is not
                // lifted.
                colCustomValue.ReadOnly                             = false;
                dataGridViewCustomResults.DefaultCellStyle.BackColor = Color.White;
                dataGridViewJudgCnd.ReadOnly                         = false;
                dataGridViewJudgCnd.DefaultCellStyle.BackColor       = Color.White;
                dataGridViewJudgCndXJTN.ReadOnly                         = false;
                dataGridViewJudgCndXJTN.DefaultCellStyle.BackColor       = Color.White;

                // The DCR grid is also enabled or disabled as a whole, not only made read-only.
                dataGridViewDcrJudgCndSelect.Enabled                 = true;
                dataGridViewDcrJudgCndSelect.ReadOnly                = false;
                dataGridViewDcrJudgCndSelect.DefaultCellStyle.BackColor = Color.White;
            }
            else
            {
                colCustomValue.ReadOnly = true;
                dataGridViewCustomResults.DefaultCellStyle.BackColor = Color.Silver;
                dataGridViewJudgCnd.ReadOnly                         = true;
                dataGridViewJudgCnd.DefaultCellStyle.BackColor       = Color.Silver;
                dataGridViewJudgCndXJTN.ReadOnly                         = true;
                dataGridViewJudgCndXJTN.DefaultCellStyle.BackColor       = Color.Silver;

                dataGridViewDcrJudgCndSelect.Enabled                 = false;
                dataGridViewDcrJudgCndSelect.ReadOnly                = true;
                dataGridViewDcrJudgCndSelect.DefaultCellStyle.BackColor = Color.Silver;
            }
            // Runs after the grid-wide settings above so the permission column locks of the DCR
            // grid are set last.
            EnableDataGridViewDcrJudgCndSelect();
        }

        /// <summary>
        /// Deletes selected rows after a confirmation; 静置拓容 handles dataGridViewDcrJudgCndSelect
        /// here, other modes pass the click to DeleteDataGridViewRow.
        /// </summary>
        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.静置拓容)
            {
                // EndEdit commits the cell being edited before rows are removed.
                dataGridViewDcrJudgCndSelect.EndEdit();

                if (MessageBox.Show(Resource.Resource.makeSureDelete, Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The last row is skipped; that grid allows user-added rows, so it is the empty
                // new row, which cannot be removed.
                for (int i = 0; i < dataGridViewDcrJudgCndSelect.SelectedCells.Count; i++)
                {
                    if (dataGridViewDcrJudgCndSelect.SelectedCells[i].RowIndex != dataGridViewDcrJudgCndSelect.RowCount - 1)
                    {
                        dataGridViewDcrJudgCndSelect.Rows.RemoveAt(dataGridViewDcrJudgCndSelect.SelectedCells[i].RowIndex);
                    }
                }
            }
            else
            {
                DeleteDataGridViewRow(sender, e);
            }
        }

        /// <summary>
        /// Replaces designer header texts with resource strings and adds ColValue4's yes/no items.
        /// It runs once from the constructor; header texts later changed by the CurrentCellChanged
        /// handlers are not restored here.
        /// </summary>
        private void RefreshLanguage()
        {
            colCustomType.HeaderText         = Resource.Resource.JudgResource1;
            colCustomValue.HeaderText        = Resource.Resource.JudgResource2;

            ColParam.HeaderText = Resource.Resource.param;
            ColValue1.HeaderText = Resource.Resource.value;
            ColValue2.HeaderText = Resource.Resource.value;
            ColValue3.HeaderText = Resource.Resource.value;
            ColValue4.HeaderText = Resource.Resource.value;

            xjtnColParam.HeaderText  = Resource.Resource.param;
            xjtnColValue1.HeaderText = Resource.Resource.operationalCharacter;
            xjtnColValue2.HeaderText = Resource.Resource.value;
            xjtnColValue3.HeaderText = Resource.Resource.operationalCharacter;
            xjtnColValue4.HeaderText = Resource.Resource.value;

            chkPerformAutoJudg.Text = Resource.Resource.JudgResource3;
            ToolStripMenuItemDelete.Text = Resource.Resource.delete;

            // These are the only Items of ColValue4, so a stored ColValue4 text must equal one of
            // them to show.
            ColValue4.Items.Add(Resource.Resource.yes);
            ColValue4.Items.Add(Resource.Resource.no);

            ColCheck.HeaderText                      = Resource.Resource.select;
            ColType.HeaderText                       = Resource.Resource.Model1;
            ColDcrMin.HeaderText                     = Resource.Resource.DcrRange;
            // ColDcrMin and ColDcrMax get the same header text;
            // dataGridViewDcrJudgCndSelect_CellPainting draws the pair as one header.
            ColDcrMax.HeaderText                     = Resource.Resource.DcrRange;
        }

        /// <summary>
        /// An attached handler, even an empty one, stops the grid's default error dialog, for
        /// example when a loaded parameter text is not among the combo's Items.
        /// </summary>
        private void dataGridViewJudgCndXJTN_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Same as above for dataGridViewJudgCnd.
        /// </summary>
        private void dataGridViewJudgCnd_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// Draws the header text of one of the two DCR range header cells at an x worked out so
        /// that both cells put the text at the same screen spot.
        /// </summary>
        private void PaintingFont(DataGridViewCellPaintingEventArgs e)
        {
            SolidBrush foreBrush = null; // 前景 
            int drawX = 0, drawY = 0;
            foreBrush = new SolidBrush(e.CellStyle.ForeColor);

            int fontHeight = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Height; //获取字体高度
            int fontWidth = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width;
            int borderHeight = e.CellBounds.Height;
            // borderHeight, the cell height, is used in both the x and the y term.
            if (e.ColumnIndex == ColDcrMax.Index)
            {
                // With ColDcrMin at X0 and 115 wide, ColDcrMax starts at X0 + 115; for a 23-high
                // header and 80-wide text this gives X0 + 115 + (23 - 80) / 2 = X0 + 115 - 28 = X0
                // + 87.
                drawX = e.CellBounds.X + (borderHeight - fontWidth) / 2;
                drawY = e.CellBounds.Y + (borderHeight - fontHeight) / 2;
            }
            else if (e.ColumnIndex == ColDcrMin.Index)
            {
                // Same example for ColDcrMin: X0 + 115 + (23 - 80) / 2 = X0 + 87, the same x as
                // the ColDcrMax cell, so the two draws overlap.
                drawX = e.CellBounds.X + e.CellBounds.Width + (borderHeight - fontWidth) / 2;
                drawY = e.CellBounds.Y + (borderHeight - fontHeight) / 2;
            }

            // Any other column leaves drawX and drawY at 0; CellPainting calls this only for the
            // two DCR columns.
            e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, foreBrush, drawX, drawY);//绘制字体

        }
        /// <summary>
        /// Checks dataGridViewDcrJudgCndSelect: each row with a model needs numeric min strictly
        /// below max, at least one such row must exist, and at least one must be checked.
        /// </summary>
        private bool dataGridViewDcrJudgCndSelect_Judg()
        {
            int nCnd = 0;
            bool bFlag = false;
            foreach (DataGridViewRow dr in dataGridViewDcrJudgCndSelect.Rows)
            {
                // Rows without a model, the empty new row among them, are skipped.
                if (dr.Cells[ColType.Name].Value != null)
                {
                    if (dr.Cells[ColDcrMin.Name].Value == null || dr.Cells[ColDcrMax.Name].Value == null)
                    {
                        MessageBox.Show(Resource.Resource.JudgMessage2, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(dr.Cells[ColDcrMin.Name].Value.ToString()) || string.IsNullOrWhiteSpace(dr.Cells[ColDcrMax.Name].Value.ToString()))
                    {
                        MessageBox.Show(Resource.Resource.JudgMessage2, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Text that is not a number is refused here. This grid has no
                    // CellValidating handler.
                    double min, max;
                    if (!double.TryParse(dr.Cells[ColDcrMin.Name].Value.ToString(), out min) || !double.TryParse(dr.Cells[ColDcrMax.Name].Value.ToString(), out max))
                    {
                        MessageBox.Show(Resource.Resource.inputFormatErr, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Example: 10 and 20 pass; 20 and 10, or 15 and 15, stop with JudgMessage3.
                    if (min >= max)
                    {
                        MessageBox.Show(Resource.Resource.JudgMessage3, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // A checked row only sets bFlag; several checked rows pass here, and
                    // dataGridViewDcrJudgCndSelectSave takes the first one.
                    if (Convert.ToBoolean(dr.Cells[ColCheck.Index].Value))
                    {
                        bFlag = true;
                    }
                    nCnd++;
                }
            }

            // No row with a model means no condition, refused with JudgMessage6.
            if (nCnd <= 0)
            {
                MessageBox.Show(Resource.Resource.JudgMessage6, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // JudgMessage8 is shown when rows exist but none is checked, since the checked row
            // supplies the DCR condition.
            if (!bFlag)
            {
                MessageBox.Show(Resource.Resource.JudgMessage8, Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// A click on a check box cell sets Value to false on every row whose committed Value is
        /// true. It reads Value, not the pending edit, so the cell being toggled is judged by its
        /// state before this click.
        /// </summary>
        private void dataGridViewDcrJudgCndSelect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != ColCheck.Index)
            {
                return;
            }

            for (int i = 0; i < dataGridViewDcrJudgCndSelect.Rows.Count; i++)
            {
                // Cells[0] is ColCheck, the first column the designer adds to this grid.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dataGridViewDcrJudgCndSelect.Rows[i].Cells[0];
                if (Convert.ToBoolean(cell.Value))
                {
                    cell.Value = false;
                }
            }
        }

        /// <summary>
        /// Paints the header cells of ColDcrMin and ColDcrMax as one block: fills each, draws the
        /// shared text through PaintingFont, and draws only top and bottom grid lines so no divider
        /// shows between them.
        /// </summary>
        private void dataGridViewDcrJudgCndSelect_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView sourceGrid = (DataGridView)sender;
            // Data cells are painted normally; only the header row has RowIndex -1.
            if (e.RowIndex != -1)
                return;
            // The range relies on ColDcrMin and ColDcrMax being neighbours, as the designer adds
            // them at indexes 2 and 3.
            if (e.ColumnIndex >= ColDcrMin.Index && e.ColumnIndex <= ColDcrMax.Index)
            {
                // NotSet is turned into MiddleCenter; the text position itself comes from
                // PaintingFont.
                if (e.CellStyle.Alignment == DataGridViewContentAlignment.NotSet)
                {
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                SolidBrush gridBrush = new SolidBrush(sourceGrid.GridColor);
                // The fill uses the header style's SelectionForeColor.
                SolidBrush backColorBrush = new SolidBrush(e.CellStyle.SelectionForeColor);
                Pen gridLinePen = new Pen(gridBrush);

                //填充范围
                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                PaintingFont(e);
                //绘制网格
                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Y, e.CellBounds.Right - 1, e.CellBounds.Y);
                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);


                // Handled stops the default header painting, which would draw each text and border
                // separately.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Checks the DFD112 pairing rules on dataGridViewJudgCnd. The parameters form two groups,
        /// 匹配/电压DPR/PF1Cap and 总容量/电压TTPR/PF2Cap; the result is true only when at least one group
        /// is used and every used group has all three members.
        /// </summary>
        private bool BTSjudg()
        {
            bool JYBBTSNG = false;
            bool JYBBTSCP_NG = false;
            bool JYBBTSOK = false;
            bool JYBBTSCP_OK = false;
            // dic maps each typed row's type to its four cell texts; only its keys are read below.
            Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, string[]> dic = new Dictionary<BTSJudgOKNG.BTSJudgOKNG.type, string[]>();

            foreach (DataGridViewRow dataGridViewRow in this.dataGridViewJudgCnd.Rows)
            {



                // Rows without a parameter, such as the new row, are skipped.
                if (dataGridViewRow.Cells[this.ColParam.Name].Value != null)
                {
                    BTSJudgOKNG.BTSJudgOKNG.type result = BTSJudgOKNG.BTSJudgOKNG.TextToType(dataGridViewRow.Cells[this.ColParam.Name].Value.ToString());
                    string[] value = new string[4];
                    if (dataGridViewRow.Cells[this.ColValue1.Name].Value == null)
                        value[0] = "";
                    else
                        value[0] = dataGridViewRow.Cells[this.ColValue1.Name].Value.ToString();

                    if (dataGridViewRow.Cells[this.ColValue2.Name].Value == null)
                        value[1] = "";
                    else
                        value[1] = dataGridViewRow.Cells[this.ColValue2.Name].Value.ToString();

                    if (dataGridViewRow.Cells[this.ColValue3.Name].Value == null)
                        value[2] = "";
                    else
                        value[2] = dataGridViewRow.Cells[this.ColValue3.Name].Value.ToString();

                    if (dataGridViewRow.Cells[this.ColValue4.Name].Value == null)
                        value[3] = "";
                    else
                        value[3] = dataGridViewRow.Cells[this.ColValue4.Name].Value.ToString();

                    // Add throws on a repeated type; dataGridViewJudgCnd_EditingControlShowing
                    // keeps types unique per grid.
                    dic.Add(result, value);


                }

            }

            // The NG flags mean a group has at least one member present, the OK flags that it has
            // all three.
            if (dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.匹配) || dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.电压DPR) || dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.PF1Cap))
                JYBBTSNG = true;

            if (dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.总容量) || dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.电压TTPR) || dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.PF2Cap))
                JYBBTSCP_NG = true;

            if (dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.匹配) && dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.电压DPR) && dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.PF1Cap))
                JYBBTSOK = true;

            if (dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.总容量) && dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.电压TTPR) && dic.ContainsKey(BTSJudgOKNG.BTSJudgOKNG.type.PF2Cap))
                JYBBTSCP_OK = true;

            // Example: rows 匹配, 电压DPR and PF1Cap give true; adding only 总容量 makes the second group
            // partial and gives false.
            if (JYBBTSNG && JYBBTSCP_NG)
            {
                if (JYBBTSOK && JYBBTSCP_OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                if (JYBBTSNG)
                {
                    if (JYBBTSOK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (JYBBTSCP_NG)
                {
                    if (JYBBTSCP_OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // A grid with no member of either group fails this check.
                    return false;
                }
            }
        }
    }
}
