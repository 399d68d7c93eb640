/*
 * Lets an operator edit a table of process names, operator stations and one numeric parameter
 * value per row, and hands the result back as a dictionary keyed by process name. The caller fills
 * DictParamList and shows the form. On Shown, the headers are localized and SetConfig copies the
 * dictionary into the grid. Each row's Setting button opens a SelectAldetorParam dialog, whose
 * result is written into the narrow data column. OK runs GetConfig, which validates the rows and
 * replaces DictParamList only when all of them pass; Reset Default rebuilds the rows from factory
 * defaults chosen by the start mode given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
namespace BTS.MiniCell352.Config
{
    public class MiPostListConfig : Form
    {
        /// <summary>
        /// When false, SetCtrlEnable locks the grid, the delete menu and the reset and OK buttons,
        /// and the flag is also passed to each parameter dialog, so the form becomes view-only. It
        /// must be set before the form is shown, because SetConfig reads it on Shown.
        /// </summary>
        protected bool _enableEdit = true;
        public bool EnableEdit { get { return _enableEdit; } set { _enableEdit = value; } }
        /// <summary>
        /// Not read here except to pass it to each SelectAldetorParam dialog opened from the grid.
        /// </summary>
        AutoLineSysConfig _config = new AutoLineSysConfig();
        public AutoLineSysConfig config { get => _config; set => _config = value; }
        /// <summary>
        /// Start mode fixed at construction. It decides whether the form may open, whether operator
        /// stations must be unique, and which default rows Reset Default writes.
        /// </summary>
        private SystemSet.StartMode _startModee;
        /// <summary>
        /// Column indexes into the grid. The order must match the column order added in
        /// InitializeComponent: process name, operator station, Setting button, then the data
        /// column.
        /// </summary>
        private enum eColName : int
        {
            eProcessCode = 0, 

            eOperator = 1,

            eParamSet = 2,

            eMipostData = 3,

        }
        /// <summary>
        /// Input and output of the form. SetConfig reads it to fill the grid, GetConfig replaces it
        /// with a new dictionary on a successful OK, and Reset Default checks it for a "DG" key. A
        /// null value is treated as an empty dictionary.
        /// </summary>
        public Dictionary<string, AutoLine.AutoLine.MesPostStru> DictParamList;
        public MiPostListConfig(SystemSet.StartMode mode)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            this._startModee = mode;
            // Only the listed modes are supported. For any other mode the form shows a notice and
            // runs the same cancel path as the Cancel button.
            if (!(SystemSet.IsLY3PtProj(mode) || mode == SystemSet.StartMode.PackTestUpLine_DOCV || mode == SystemSet.StartMode.BurninLine3 || mode == SystemSet.StartMode.NewQLQAgingMachine || mode == SystemSet.StartMode.GCELL || SystemSet.IsQHAutoProject_Cap(mode)))
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.Select10PPMShow1);
                OnCancle();
            }
        }

        /// <summary>
        /// Headers are localized before SetConfig so that the Setting column header equals the
        /// resource text the cell-click handler compares against.
        /// </summary>
        private void MiPostListConfig_Shown(object sender, EventArgs e)
        {
            this.RefreshLanguage();
            SetConfig();
        }
        private void RefreshLanguage()
        {
            this.colProcessCode.HeaderText = Common.Resource.Resource.processCode;
            this.colOperator.HeaderText = Common.Resource.Resource.OperationStation;
            this.colSetParam.HeaderText = Common.Resource.Resource.paramSet;

            btnXCancle.Text = Common.Resource.Resource.cancel;
            btnXOK.Text = Common.Resource.Resource.ok;
            btnXRestDef.Text = Common.Resource.Resource.RestDefault;

            this.Text = Common.Resource.Resource.Select10PPMText2;
        }

        /// <summary>
        /// This only ever locks controls and never re-enables them, so turning EnableEdit back on
        /// after the form is shown does not unlock them.
        /// </summary>
        private void SetCtrlEnable()
        {
            if(!_enableEdit)
            {
                this.dGViewSelectParam.ReadOnly = true;
                this.contextMenuStrip1.Enabled = false; 
                this.btnXRestDef.Enabled = false;
                this.btnXOK.Enabled = false;
            }
        }
        /// <summary>
        /// Adds one grid row per dictionary entry: the key, the operator station, an empty value
        /// for the button column, and needParam in the data column. Rows are appended to whatever
        /// the grid already holds. Any exception is logged and the form stays open.
        /// </summary>
        public void SetConfig()
        {
            try
            {
                SetCtrlEnable();
                if(DictParamList == null)
                {
                    DictParamList = new Dictionary<string, AutoLine.AutoLine.MesPostStru>();
                }
                foreach (var dictPara in DictParamList)
                {
                    this.dGViewSelectParam.Rows.Add(new Object[] { dictPara.Key,  dictPara.Value.mesOperator, "", dictPara.Value.needParam });
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Validates the grid in two passes. Only if every row passes does it replace DictParamList
        /// and return true; on the first failing row it shows a message and returns false, leaving
        /// DictParamList unchanged.
        /// </summary>
        public bool GetConfig()
        {
            try
            {
                #region "名称及操作工位不能重复"
                List<string> lStrProNames = new List<string>();
                List<string> lStrMesOperators = new List<string>();
                // Rows.Count - 1 skips the last row, the blank new-entry row the grid keeps for
                // adding rows. EditedFormattedValue is used so that a cell still being edited is
                // checked with its typed text.
                for (int i = 0; i < this.dGViewSelectParam.Rows.Count - 1; i++)
                {
                    string strProName = this.dGViewSelectParam.Rows[i].Cells[0].EditedFormattedValue.ToString();
                    if (lStrProNames.Contains(strProName))
                    {
                        MessageBox.Show("工序名不能重复");
                        return false;
                    }
                    lStrProNames.Add(strProName);
                    // Operator stations must be unique only in modes for which IsQHAutoProject_Cap
                    // is true. Elsewhere several process names may share one station, as the
                    // default rows do: AG and AGRework both use CAPAC3.
                    if (SystemSet.IsQHAutoProject_Cap(_startModee))
                    {
                        string strMesOperator = this.dGViewSelectParam.Rows[i].Cells[1].EditedFormattedValue.ToString();
                        if (lStrMesOperators.Contains(strMesOperator))
                        {
                            MessageBox.Show("操作工位不能重复");
                            return false;
                        }
                        lStrMesOperators.Add(strMesOperator);
                    }
                }
                #endregion
                Dictionary<string, AutoLine.AutoLine.MesPostStru> dictParamList = new Dictionary<string, AutoLine.AutoLine.MesPostStru>();
                // The second pass builds the result into a local dictionary, so a failure part way
                // through leaves DictParamList untouched.
                for (int i = 0; i < this.dGViewSelectParam.Rows.Count - 1; i++)
                {
                    object[] objRow = new object[3];
                    // Only the name and operator columns (0 and 1) must hold a value. The message
                    // reports a one-based row number, so grid row 0 is reported as 1.
                    for (int j = 0; j < 2; j++)
                    {
                        if (this.dGViewSelectParam.Rows[i].Cells[j].Value == null)
                        {

                            MessageBox.Show(string.Format(Common.Resource.Resource2.ParamSetErr, i + 1, 3));
                            return false;
                        }
                        objRow[j] = Convert.ToString(this.dGViewSelectParam.Rows[i].Cells[j].Value);
                    }
                    long postData = 0;
                    // The data column holds text written by SetConfig, Reset Default or the
                    // parameter dialog. A missing or non-numeric value leaves postData at 0 and is
                    // rejected the same way as an explicit 0. For example, a row with data "12"
                    // becomes MesPostStru(operator, 12), while "abc" stops the save at that row.
                    Int64.TryParse(Convert.ToString(this.dGViewSelectParam.Rows[i].Cells[(int)eColName.eMipostData].Value), out postData);
                    if (postData == 0)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.RowNotSetPostParam, i + 1));
                        return false;
                    }
                    objRow[2] = postData;
                    AutoLine.AutoLine.MesPostStru mesPostStru = new AutoLine.AutoLine.MesPostStru(Convert.ToString(objRow[1]), postData);
                    dictParamList.Add(Convert.ToString(objRow[0]), mesPostStru);
                }
                this.DictParamList = dictParamList;
                return true;
            }
            catch (Exception ex)
            {
                // Any unexpected error is shown, logged and reported as a failed save, so the form
                // stays open.
                MessageBox.Show(ex.Message);
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Handles clicks on the Setting button column. The column is found by comparing its header
        /// with the localized paramSet text that RefreshLanguage assigns, and RowIndex &gt;= 0
        /// ignores clicks on the header.
        /// </summary>
        private void dGViewSelectParam_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if(this.dGViewSelectParam.Columns[e.ColumnIndex].HeaderText == Common.Resource.Resource.paramSet && e.RowIndex >= 0)
                {
                    object objButton = this.dGViewSelectParam.Columns[e.ColumnIndex];
                    string strProName = (string)this.dGViewSelectParam.Rows[e.RowIndex].Cells[0].Value;
                    string strArrivalPostCode = (string)this.dGViewSelectParam.Rows[e.RowIndex].Cells[(int)eColName.eOperator].Value;
                    // A row needs both a process name and an operator station before its
                    // parameters can be edited; otherwise the click is ignored without a message.
                    if (strArrivalPostCode == null || strProName == null)
                    {
                        return;
                    }
                    // An empty data cell converts to 0, which is passed to the dialog as the
                    // current value.
                    long mipostData = Convert.ToInt64(this.dGViewSelectParam.Rows[e.RowIndex].Cells[(int)eColName.eMipostData].Value);
                    SelectAldetorParam selectParam = new SelectAldetorParam(strArrivalPostCode, this._startModee, mipostData, this._config, strProName);
                    selectParam.StartPosition = FormStartPosition.CenterParent;       //来到点subChildForm窗体出现的位置          
                    selectParam.EnableEdit = this._enableEdit;

                    if (selectParam.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen value is stored as text in the data column, where GetConfig
                        // later parses it back into a number.
                        this.dGViewSelectParam.Rows[e.RowIndex].Cells[(int)eColName.eMipostData].Value = selectParam.ParamNeeded.ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnXCancle_Click(object sender, EventArgs e)
        {
            OnCancle();
        }
        /// <summary>
        /// Shared by the Cancel button and the constructor's unsupported-mode path.
        /// </summary>
        private void OnCancle()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Closes with OK only after GetConfig has validated the rows and stored them in
        /// DictParamList. On failure the form stays open with the grid as edited.
        /// </summary>
        private void btnXOK_Click(object sender, EventArgs e)
        {
            if(!GetConfig())
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// 恢复默认参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXRestDef_Click(object sender, EventArgs e)
        {
            // After a Yes confirmation, this clears the grid and writes the default rows for the
            // current start mode. Each row gets a name, an operator station, a blank button cell
            // and the defaultParam of a MiPostData from FactoryMiPost. Branches are tested in
            // order, so a mode that matches an earlier branch never reaches a later one. For a
            // mode that matches none, the grid is left as it is. The rows are not saved until OK
            // runs GetConfig.
            if (MessageBox.Show(Common.Resource.Resource.Select10PPMShow2, Common.Resource.Resource.tipMsg, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                AutoLine.AutoLine.FactoryMiPost factoryMipost = new AutoLine.AutoLine.FactoryMiPost();
                if (this._startModee == SystemSet.StartMode.cDOCVChangeMachine)
                {
                    this.dGViewSelectParam.Rows.Clear();
                    AutoLine.AutoLine.MiPostData packTightnessBack = null;
                    // Chooses between two default sets by the last saved DictParamList, not by the
                    // rows currently in the grid. If it has a "DG" entry, the DG and DGRework rows
                    // are written and the method returns; otherwise the AG, AGRework and
                    // AGRework02 rows are written.
                    if (DictParamList != null && DictParamList.ContainsKey("DG"))
                    {
                        packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.PackTightnessStepInRes);
                        this.dGViewSelectParam.Rows.Add(new Object[] { "DG", "CAPAC4", "", packTightnessBack.defaultParam });
                        this.dGViewSelectParam.Rows.Add(new Object[] { "DGRework", "CAPAC4", "", packTightnessBack.defaultParam });
                        return;
                    }
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.BackVacuumResFirstIn);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AG", "CAPAC3", "", packTightnessBack.defaultParam });
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AGRework", "CAPAC3", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.BackVacuumResFirstIn02);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AGRework02", "CAPAC5", "", packTightnessBack.defaultParam });
                }
                else if (this._startModee == SystemSet.StartMode.GlueMillingAndDOChangeMachine)
                {
                    this.dGViewSelectParam.Rows.Clear();
                    AutoLine.AutoLine.MiPostData packTightnessBack = null;
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.GelMilDOBackVacuumResFirstIn01);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "Formation01", "FORMN3", "", packTightnessBack.defaultParam });
                    this.dGViewSelectParam.Rows.Add(new Object[] { "FormationRework01", "FORMN3", "", packTightnessBack.defaultParam });
                }
                else if (this._startModee == SystemSet.StartMode.BurninLine3 || this._startModee == SystemSet.StartMode.PackTestUpLine_DOCV)
                {
                    this.dGViewSelectParam.Rows.Clear();
                    AutoLine.AutoLine.MiPostData packTightnessBack = null;
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.BackVacuumResSelect);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AG", "CAPAC3", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.PackPresureInCollectWayPointFlow);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "BG", "FPWER1", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.PackTightnessStepInResult);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "DG", "CAPAC4", "", packTightnessBack.defaultParam });
                    // DG and DGC5 share the default value of the same MiPostData and differ only
                    // by operator station.
                    this.dGViewSelectParam.Rows.Add(new Object[] { "DGC5", "CAPAC5", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.FormationEquipment);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "IC", "FORMN3", "", packTightnessBack.defaultParam });
                }
                else if (this._startModee == SystemSet.StartMode.NewQLQAgingMachine)
                {
                    this.dGViewSelectParam.Rows.Clear();
                    AutoLine.AutoLine.MiPostData packTightnessBack = null;
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.NewApAgeStepInFlow);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AG", "CAPAC3", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.NewApAgeStepInOut);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "BG", "FPWER1", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.NewApAgeStepInGetBatInFlow);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "CG", "CGCG", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.NewApAgeStepInOutGetBatRes);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "DG", "CAPAC4", "", packTightnessBack.defaultParam });
                }
                else if (this._startModee == SystemSet.StartMode.GCELL)
                {
                    this.dGViewSelectParam.Rows.Clear();
                    AutoLine.AutoLine.MiPostData packTightnessBack = null;
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.ApAgeGCELLsStep);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AG", "CAPAC3", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.ApAgeGCELLsStepOut);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "BG", "FPWER1", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.ApAgeGCELLsStepInGetBatIn);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "CG", "CGCG", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.ApAgeGCELLsStepInOutGetBatRes);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "DG", "CAPAC4", "", packTightnessBack.defaultParam });
                }
                else if (SystemSet.IsQHAutoProject_Cap(this._startModee))
                {
                    this.dGViewSelectParam.Rows.Clear();
                    AutoLine.AutoLine.MiPostData packTightnessBack = null;
                    // The AG rows use one eMesOpera value and the DG rows the other. Each row
                    // still gets a distinct operator station, which GetConfig requires in this
                    // mode.
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.AutoLineAgeGetBatteryResFirstIn);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AG1", "CAPAC1", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.AutoLineAgeGetBatteryResFirstIn);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AG2", "CAPAC2", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.AutoLinePackTightnBatteryResFirstIn);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "DG3", "CAPAC3", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.AutoLinePackTightnBatteryResFirstIn);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "DG4", "CAPAC4", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.AutoLineAgeGetBatteryResFirstIn);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "AG5", "CAPAC5", "", packTightnessBack.defaultParam });
                    packTightnessBack = factoryMipost.CreatePostData(AutoLine.AutoLine.eMesOpera.AutoLinePackTightnBatteryResFirstIn);
                    this.dGViewSelectParam.Rows.Add(new Object[] { "DG6", "CAPAC6", "", packTightnessBack.defaultParam });
                }
            }
        }
        /// <summary>
        /// Deletes every row that has at least one selected cell. Row indexes are collected once
        /// each, sorted, and removed from highest to lowest so that earlier removals do not shift
        /// rows still to be removed. For example, selected cells in rows 3, 1 and 3 give [1, 3],
        /// and row 3 is removed before row 1.
        /// </summary>
        private void MenuDel_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> rowList = new List<int>();
                for (int i = 0; i < this.dGViewSelectParam.SelectedCells.Count; i++)
                {
                    int rowIndex = this.dGViewSelectParam.SelectedCells[i].RowIndex;
                    if (!rowList.Contains(rowIndex))
                    {
                        rowList.Add(rowIndex);
                    }

                }
                rowList.Sort();
                for (int i = rowList.Count - 1; i >= 0; i--)
                {
                    int index = rowList[i];
                    // The blank new-entry row cannot be removed, so it is skipped.
                    if (!this.dGViewSelectParam.Rows[index].IsNewRow)
                    {
                        this.dGViewSelectParam.Rows.RemoveAt(this.dGViewSelectParam.Rows[index].Index);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        #region "界面窗体控件"
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the form: a grid anchored to all sides with four columns in the order eColName
        /// assumes, a context menu whose only item deletes rows, and three buttons anchored
        /// bottom-right. The data column is 2 pixels wide and read-only, so users do not edit it
        /// directly; it changes only through SetConfig, Reset Default or the parameter dialog's
        /// result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dGViewSelectParam = new CommonCtrl.DataGridViewNF();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnXRestDef = new System.Windows.Forms.Button();
            this.btnXCancle = new System.Windows.Forms.Button();
            this.btnXOK = new System.Windows.Forms.Button();
            this.colProcessCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetParam = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dGViewSelectParam
            // 
            this.dGViewSelectParam.AllowUserToResizeRows = false;
            this.dGViewSelectParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewSelectParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewSelectParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProcessCode,
            this.colOperator,
            this.colSetParam,
            this.colData});
            this.dGViewSelectParam.ContextMenuStrip = this.contextMenuStrip1;
            this.dGViewSelectParam.Location = new System.Drawing.Point(12, 12);
            this.dGViewSelectParam.Name = "dGViewSelectParam";
            this.dGViewSelectParam.RowHeadersVisible = false;
            this.dGViewSelectParam.RowTemplate.Height = 23;
            this.dGViewSelectParam.Size = new System.Drawing.Size(443, 401);
            this.dGViewSelectParam.TabIndex = 1;
            this.dGViewSelectParam.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGViewSelectParam_CellContentClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuDel
            // 
            this.MenuDel.Name = "MenuDel";
            this.MenuDel.Size = new System.Drawing.Size(100, 22);
            this.MenuDel.Text = "删除";
            this.MenuDel.Click += new System.EventHandler(this.MenuDel_Click);
            // 
            // btnXRestDef
            // 
            this.btnXRestDef.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRestDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXRestDef.Location = new System.Drawing.Point(218, 419);
            this.btnXRestDef.Name = "btnXRestDef";
            this.btnXRestDef.Size = new System.Drawing.Size(75, 23);
            this.btnXRestDef.TabIndex = 18;
            this.btnXRestDef.Text = "恢复默认";
            this.btnXRestDef.Click += new System.EventHandler(this.btnXRestDef_Click);
            // 
            // btnXCancle
            // 
            this.btnXCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXCancle.Location = new System.Drawing.Point(380, 419);
            this.btnXCancle.Name = "btnXCancle";
            this.btnXCancle.Size = new System.Drawing.Size(75, 23);
            this.btnXCancle.TabIndex = 19;
            this.btnXCancle.Text = "取消";
            this.btnXCancle.Click += new System.EventHandler(this.btnXCancle_Click);
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXOK.Location = new System.Drawing.Point(299, 419);
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Size = new System.Drawing.Size(75, 23);
            this.btnXOK.TabIndex = 20;
            this.btnXOK.Text = "确认";
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // colProcessCode
            // 
            this.colProcessCode.HeaderText = "工序名";
            this.colProcessCode.Name = "colProcessCode";
            this.colProcessCode.Width = 150;
            // 
            // colOperator
            // 
            this.colOperator.HeaderText = "操作工位";
            this.colOperator.Name = "colOperator";
            this.colOperator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOperator.Width = 150;
            // 
            // colSetParam
            // 
            this.colSetParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSetParam.HeaderText = "参数列表";
            this.colSetParam.Name = "colSetParam";
            this.colSetParam.Text = "Setting";
            this.colSetParam.UseColumnTextForButtonValue = true;
            // 
            // colData
            // 
            this.colData.HeaderText = "colData";
            this.colData.MinimumWidth = 2;
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colData.Width = 2;
            // 
            // MiPostListConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(467, 446);
            this.Controls.Add(this.btnXRestDef);
            this.Controls.Add(this.btnXCancle);
            this.Controls.Add(this.btnXOK);
            this.Controls.Add(this.dGViewSelectParam);
            this.Name = "MiPostListConfig";
            this.Text = "MiPostListConfig";
            this.Shown += new System.EventHandler(this.MiPostListConfig_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds all rows. Its ContextMenuStrip is contextMenuStrip1, which SetCtrlEnable disables
        /// in view-only mode.
        /// </summary>
        private CommonCtrl.DataGridViewNF dGViewSelectParam;
        private System.Windows.Forms.Button btnXRestDef;
        private System.Windows.Forms.Button btnXCancle;
        private System.Windows.Forms.Button btnXOK;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcessCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperator;
        /// <summary>
        /// Button column. With UseColumnTextForButtonValue, each cell shows the column text rather
        /// than its value, so the empty string that SetConfig and Reset Default store there is
        /// never displayed.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colSetParam;
        /// <summary>
        /// Carries each row's parameter value, which GetConfig reads through eColName.eMipostData.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;

        #endregion

    }
}
