/*
 * Implements a dialog that starts one fixture's channels with a single process-flow file. The user
 * fills a parameter grid with the formation name (from a dialog), the flow file (from a file
 * picker), and an optional batch number and tray number. The user also fills a barcode grid,
 * loaded from a CSV or DBF file, from the formation folder's DBF, or from the BIS line on a
 * background thread. The start button reads the grid values and validates them, then builds a
 * channel-to-barcode map. It then loads the XML step file, checks it against protection lists, the
 * step count and the device, and merges protection parameters into it. Last, it backs up the step
 * file and barcodes and sends the start through the shared Client. Node, Client, listAllChl, chl,
 * SysConfig and FixCountEachDev must be set by the caller before start or edit, since most of
 * those paths use them directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Network;
using Common;
using System.IO;
using System.Xml;
using Steps;
using System.Threading;
using System.Linq;
using System.Drawing;
using System.Text;
using Common.DBF;
using Common.Resource;
using CommonCtrl;
namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// 整柜启动实现
    /// </summary>
    public class AllStart : Form
    {
        /// <summary>
        /// 节点
        /// </summary>
        private NodeEx _node;

        /// <summary>
        /// 节点
        /// </summary>
        public NodeEx Node
        {
            get { return _node; }
            set { _node = value; }
        }
        /// <summary>
        /// 系统配置参数
        /// </summary>
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();

        /// <summary>
        /// Supplies sysSet (form folder, byte-code path, start mode, flags) and AtlPrtApplyToAll,
        /// which are read when loading steps, writing the INI file and backing up files.
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        
        /// <summary>
        /// 客户端
        /// </summary>
        private Client _client;

        /// <summary>
        /// 客户端
        /// </summary>
        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// Its Count is the largest channel number SaveBar accepts, and BackupBarcode writes one
        /// CSV row for each entry.
        /// </summary>
        private List<Common.Channel> _listAllChl;
        /// <summary>
        /// 该柜子的所有通道
        /// </summary>
        public List<Common.Channel> listAllChl
        {
            get { return _listAllChl; }
            set { _listAllChl = value; }
        }
        /// <summary>
        /// 每台夹具有多少通道
        /// </summary>
        public int FixCountEachDev { get; set; }
        
        /// <summary>
        /// Reference channel of the cabinet: its DevType decides the 255-step limit and whether
        /// whole protection is merged, and its device and ranges configure the step editor.
        /// </summary>
        Common.Channel _chl;

        public Common.Channel chl
        {
            get { return _chl; }
            set { _chl = value; }
        }

        /// <summary>
        /// Optional hook that edits the step data for three start modes; a non-blank return is an
        /// error message that aborts the start.
        /// </summary>
        public delegate string StepEditstartMergeCtrlStepDelegate(Common.Step step);
        public StepEditstartMergeCtrlStepDelegate StepEditstartMergeCtrlStep;

        /// <summary>
        /// Optional check called with one barcode and the step file name; a false result rejects
        /// the file, and a null delegate skips the check.
        /// </summary>
        public System.Func<string, string, bool> fucBarcodeMatchsProcessNamePlus; 
        /// <summary>
        /// 获取条码线程
        /// </summary>
        Thread _threadGetBar;
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AllStart()
        {
            // InitializeComponent must run before RefreshLanguage, because RefreshLanguage writes
            // localized text into the controls created there.
            this.InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }
        //刷新语言
        private void RefreshLanguage()
        {
            // Replaces the designer's built-in captions and column headers with resource strings
            // for the current language.
            this.Text = Common.Resource.Resource.allStart;
            this.btnAllStart.Text = Common.Resource.Resource.allStart;
            colChlNumber.HeaderText = Common.Resource.Resource.chlID;
            colBar.HeaderText = Common.Resource.Resource.barcode;
            MenuItemEidtStep.Text = Common.Resource.Resource.EditStep;
            MenuItemLoactionBarcode.Text = Common.Resource.Resource.locationGetBar;
            MenuItemBISBarcode.Text = Common.Resource.Resource.BISGetBar;
            colParameter.HeaderText = Common.Resource.Resource.param;
            colValues.HeaderText = Common.Resource.Resource.value;


        }

        private void AllStart_Load(object sender, EventArgs e)
        {

            // Grid rows are added on Load, after the constructor, so the row-index fields below
            // are valid only once the form has loaded.
            InitGridParameter();

        }

        /// <summary>
        /// Indices returned by Rows.Add in InitGridParameter for the four parameter rows; every
        /// read or write of a parameter value goes through these fields.
        /// </summary>
        int rowFormationName;
        int rowProcessFlowFile;
        int rowbatterySn;
        int rowTrayNo;

        /// <summary>
        /// 初始化表格-整柜启动参数
        /// </summary>
        private void InitGridParameter()
        {
            try
            {
                dataGridViewParameter.RowTemplate.Height = 20;

                // The formation name and flow file cells are read-only; the double-click handler
                // fills them through a dialog and a file picker.
                rowFormationName = dataGridViewParameter.Rows.Add(new object[] { Common.Resource.Resource.FormationName, "" });
                DataGridViewRow dataRowFormationName = dataGridViewParameter.Rows[rowFormationName];
                dataRowFormationName.Cells[colValues.Name].ReadOnly = true;
                dataRowFormationName.Cells[colValues.Name].Style.BackColor = System.Drawing.Color.WhiteSmoke;

                rowProcessFlowFile = dataGridViewParameter.Rows.Add(new object[] { Common.Resource.Resource.ProcessFlowFile, "" });
                dataGridViewParameter.Rows[rowProcessFlowFile].Cells[colValues.Name].ReadOnly = true;

                // The batch number and tray number rows are marked not read-only so the user can
                // type them, and each carries a tooltip from resources.
                rowbatterySn = dataGridViewParameter.Rows.Add(new object[] { Common.Resource.Resource.batterySn, "" });
                DataGridViewRow dataRowbatterySn = dataGridViewParameter.Rows[rowbatterySn];
                dataRowbatterySn.Cells[colValues.Name].ToolTipText = Common.Resource.Resource.BatchIsEmptyDefaultTime;                
                dataRowbatterySn.Cells[colValues.Name].ReadOnly =false;

                rowTrayNo = dataGridViewParameter.Rows.Add(new object[] { Common.Resource.Resource.TrayNo, "" });
                DataGridViewRow dataTrayNo = dataGridViewParameter.Rows[rowTrayNo];
                dataTrayNo.Cells[colValues.Name].ReadOnly = false;
                dataTrayNo.Cells[colValues.Name].ToolTipText = Common.Resource.Resource.BarFromBISNotEmpty;
                
                // Alternates row background colours: even row indexes get a light blue, odd ones
                // white.
                for (int i = 0; i < dataGridViewParameter.Rows.Count; i++)
                {
                    if (i % 2 == 0)
                    {
                        dataGridViewParameter.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(243, 251, 255);
                    }
                    else
                    {
                        dataGridViewParameter.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the grid may be left partly built if an add fails.
                LogFile.LogErr(string.Format("整柜启动--初始化表格-Parameter时错误：{0}", ex.Message));
            }

        }
        #endregion

        #region 启动
        //化成名
        string strFormationName;
        //工步流程文件
        string strProcessFlowFile;
        //批次号
        string strbatterySn;
        //模具号
        string strTrayNo;
        /// <summary>
        /// 整柜 启动
        /// </summary>
        private void btnAllStart_Click(object sender, EventArgs e)
        {
            try
            {
                // EditedFormattedValue includes text still being typed in a cell. The values are
                // cached in fields because startJudge, GetStepInFolder and BackupBarcode read them
                // later.
                strFormationName = dataGridViewParameter.Rows[rowFormationName].Cells[colValues.Name].EditedFormattedValue.ToString();
                strProcessFlowFile = dataGridViewParameter.Rows[rowProcessFlowFile].Cells[colValues.Name].EditedFormattedValue.ToString();
                strbatterySn = dataGridViewParameter.Rows[rowbatterySn].Cells[colValues.Name].EditedFormattedValue.ToString();
                strTrayNo = dataGridViewParameter.Rows[rowTrayNo].Cells[colValues.Name].EditedFormattedValue.ToString();

                //启动前判定
                if (startJudge() == false)
                    return;

                //1、保存\加载条码
                Dictionary<int, string> dicBatter;
                // SaveBar turns the barcode grid into a channel-number-to-barcode map; on failure
                // it has already shown a message or logged the error.
                if (!SaveBar(out dicBatter))
                    return;

                //2、根据工步文件获取整个夹具(工步文件中的所有工步)
                Step stepData = GetStepInFolder(strProcessFlowFile, dicBatter);
                // A null step means GetStepInFolder has already shown why it failed.
                if (stepData == null)
                    return;

                if (stepData.ListStep.Count > 255 && (int)_chl.DevType < 25) //默认255步以上的设备屏蔽掉，因为30系以下的设备支持的工步数就是255了，有开始跳的工步不拆分
                {
                    MessageBox.Show(Common.Resource.Resource.stepCount255); 
                    return; 
                }

                //3、发送启动	
                if (SendStartStep(stepData, dicBatter))
                {
                    // The form closes only after the start was sent; on any failure it stays open
                    // so the user can correct the input.
                    this.Close();
                }


            }
            catch (Exception ex)
            {
                // Exceptions from any stage end here and are only logged, which leaves the form
                // open.
                LogFile.LogErr(string.Format("整柜启动--整柜启动时错误：{0}",ex.Message));
            }
        }

        /// <summary>
        /// 判断工步数量是否正确
        /// </summary>
        /// <param name="strFileName">文件名</param>
        /// <param name="strFilePath">文件路径</param>
        /// <param name="strStepNum">返回判断过程的信息</param>
        /// <returns></returns>
        private bool JudgeStepNum(string strFileName, string strFilePath, ref string strStepNum)
        {
            // Compares the step count written in the file name with the count found in the XML,
            // and returns the formatted comparison through strStepNum.
            int iStepCount = 0;
            int iAllStepCount = 0;
            // The count is the third '-' separated field of the name after its last four
            // characters are removed. For example, "A-B-12.xml" gives "A-B-12", which splits into
            // A, B and 12, so 12. This parse is outside the try block, so a short or non-numeric
            // name throws to btnAllStart_Click's catch.
            iStepCount = int.Parse(strFileName.Substring(0, strFileName.Length - 4).Split(new char[] { '-' })[2]);
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strFilePath);
                //获取根节点 
                XmlNode xn = xmlDoc.SelectSingleNode("/root/config/Step_Info");
                if (xn != null)
                {
                    // With control step IDs hidden, the count is the number of Step_Info children
                    // whose Step_Type is not the jump type.
                    if (SysConfig.sysSet.HideCtrlStepID) //屏蔽控制步数内部调用
                    {
                        int i = 0;
                        foreach (XmlElement xe in xn)
                        {
                            if (int.Parse((xe as XmlElement).Attributes["Step_Type"].Value) != (int)Common.StepType.type.StepTypeJump)
                            {
                                i++;
                            }
                        }
                        iAllStepCount = i;
                    }
                    else
                    {
                        
                        // Otherwise the Num attribute gives the count; a blank value leaves it at
                        // 0.
                        string xml_Step_Num = xn.Attributes["Num"].Value;
                        if (!string.IsNullOrWhiteSpace(xml_Step_Num))
                        {
                            iAllStepCount = int.Parse(xml_Step_Num);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A load or parse failure returns false before strStepNum is formatted, so the
                // caller's mismatch message shows it empty.
                LogFile.LogErr(string.Format("打开工步文件:{0}失败,原因：{1}", strFilePath, ex.ToString()));
                return false;
            }

            // The XML count is compared after subtracting one: with Num="13" the file name must
            // carry 12.
            strStepNum = string.Format(Resource2.stepsFileNameAndActualNumberSteps, iStepCount, iAllStepCount - 1);
            if (iStepCount == (iAllStepCount - 1))
            {                
                return true;
            }
            else
            {                
                return false;
            }
        }

        /// <summary>
        /// 启动前判定
        /// </summary>
        /// <returns></returns>
        private bool startJudge()
        {
            // The checks run in order and stop at the first failure, each showing its own message.
            // They cover the formation name, the flow file, an unused batch number, at least one
            // barcode row, and matching type names.
            if (string.IsNullOrWhiteSpace(strFormationName))
            {
                MessageBox.Show(Common.Resource.Resource.FormationName + " "+Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(strProcessFlowFile))
            {
                MessageBox.Show(Common.Resource.Resource.ProcessFlowFile + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The batch number is optional; only a non-blank one triggers the database query.
            if (!string.IsNullOrWhiteSpace(strbatterySn))
            {
                if (IsUseBatchNumber(strbatterySn))
                {
                    MessageBox.Show(Common.Resource.Resource.batterySn + Common.Resource.Resource.AlreadyUsed, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // This only counts rows; rows with blank barcodes pass here and are dropped later in
            // SaveBar.
            if (dataGridViewManageBarcode.Rows.Count < 1)
            {
                MessageBox.Show(Common.Resource.Resource.please + " "+Common.Resource.Resource.importBarcode, Common.Resource.Resource.ok, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //工步文件与选用的化成名，类型名需要一致              
            string typeStepByICName = Step.GetFormationByStepName(Path.GetFileName(strProcessFlowFile));
            if (string.IsNullOrWhiteSpace(typeStepByICName))
            {
                MessageBox.Show(Common.Resource.Resource.typeStepIsEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string typeStepByFileName = Step.GetFormationByStepName(strFormationName);
            if (typeStepByICName != typeStepByFileName)
            {
                //化成名的类型名与工步选择的类型名不一致，禁止启动
                MessageBox.Show(string.Format("化成名的类型名:{0}与工步流程文件的类型名:{1}不一致", typeStepByFileName, typeStepByICName),
                     Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// 根据文件夹路径获取该夹具的工步文件
        /// </summary>
        /// <param name="strDir">工步文件路径</param>
        /// <param name="dicBat">条码</param>
        /// <returns></returns>
        private Step GetStepInFolder(string strDir, Dictionary<int, string> dicBat)
        {
            //1、先判断工艺合法性
            StepAtlPrt atlDev;
            StepAtlPrt atlDevType;
            StepAtlPrt atlPrt;
            // The device UID built from the node's type and ID selects which protection data
            // LoadAtlPrt reads.
            uint id = ValueValidate.MakeDevUid((byte)_node.DeviceType, _node.DevID);
            string path;
            // LoadAtlPrt yields a device set and a device-type set; one of them is later chosen to
            // merge into the steps.
            if (!XmlProtect.LoadAtlPrt(_sysConfig.AtlPrtApplyToAll, id.ToString(), out atlDev, out atlDevType, out path, false))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.loadAtlPrtFailed, XmlProtect.ErrCode),
                    Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            string strDirPath = string.Empty;//最终确定的文件路径
            // Only a path whose last four characters are ".xml" in any case is accepted.
            if (strDir.Substring(strDir.Length - 4, 4).ToLower() == ".xml")
            {
                strDirPath = strDir;
            }
            else
            {
                MessageBox.Show(Common.Resource.Resource.FailedGetStepNotExist,Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            //工步流程，类型名判定
            string type = Step.GetFormationByStepName(Path.GetFileName(strDirPath));
            if (string.IsNullOrWhiteSpace(type))
            {
                MessageBox.Show(Common.Resource.Resource.typeStepIsEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            //工步类型对应相应化成的限制
            if (atlDev.ListFlow.Contains(type))
            {
                // The device set wins when both list the flow type; the device-type set is the
                // fallback, and a type listed in neither stops the start.
                atlPrt = atlDev;
            }
            else if (atlDevType.ListFlow.Contains(type))
            {
                atlPrt = atlDevType;
            }
            else
            {
                MessageBox.Show(string.Format(Resource1.IFactory1Send31, strDir),Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            XmlStep xmlOper = new XmlStep();
            // LoadFile parses the step XML with the configured byte-code path; null signals
            // failure, and XmlStep.ErrCode then holds the code shown in the message.
            Step stepData = xmlOper.LoadFile(strDirPath,_sysConfig.sysSet.ByteCodePath);
            if (stepData == null)
            {
                MessageBox.Show(string.Format((string)Resource1.IFactory1Send25 + ":" + (string)XmlStep.ErrCode, strDirPath),
                    Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            
            string strProcessFileName = Path.GetFileName(strDirPath);
            //条码范围判定
            string strBarcode = GetArbitraryBarCode(dicBat);
            if (fucBarcodeMatchsProcessNamePlus != null&&!fucBarcodeMatchsProcessNamePlus(strBarcode, strProcessFileName))
            {
                MessageBox.Show(string.Format("文件{0},不符合工步名条码位判断",strProcessFileName));
                return null;
            }
            string strStepNum="";
            // The step-count check runs only after the protection, load and barcode checks have
            // passed.
            if (!JudgeStepNum(strProcessFileName, strDirPath, ref strStepNum))
            {
                MessageBox.Show(string.Format(Resource1.stepNumberNotMatch, strStepNum),Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


            // A blank batch number leaves stepData.SN as loaded from the file.
            if (!string.IsNullOrWhiteSpace(strbatterySn))
            {
                stepData.SN = strbatterySn;
            }

            //对工步进行处理
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.twoHundredthRPTJump || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.twoHundredthAndSixth||_sysConfig.sysSet.StartModee==Common.SystemSet.StartMode.triple1P)
            {
                //合并截至控制步
                if (StepEditstartMergeCtrlStep != null)
                {
                    // The hook edits stepData and returns non-blank text when it cannot do so;
                    // that text is shown and the start stops.
                    string str= StepEditstartMergeCtrlStep.Invoke(stepData);
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
            }

            //记录下化成名到ini文件中
            stepData.TestName = strFormationName;
            // The formation name is stored per channel of this fixture, with 1-based keys across
            // the cabinet. With DevID 3 and FixCountEachDev 8, j is 16 and keys FormationName17 to
            // FormationName24 are written.
            int j = (_node.DevID - 1) * FixCountEachDev;

            for (int i = j; i < j + FixCountEachDev; i++)
            {
                WriteIni( "FormationName" + (i + 1), strFormationName);
            }

            // SendStartStep uses StepFileName as the name of the backup copy, and Remark carries
            // the tray number.
            stepData.StepFileName = strProcessFileName;
            stepData.Remark = strTrayNo;

            // Whole protection from system settings is merged only when no reference channel is
            // set or its DevType is below 27.
            if (chl == null || (int)this.chl.DevType < 27)
            {
                stepData.MergeWholePrt(SysConfig.sysSet);
            }

            // The file's own protection is merged first when present, and the set chosen above is
            // merged last.
            if (stepData.AtlPrt != null)
            {
                stepData.MergeAtlPrt(stepData.AtlPrt.Atl, _sysConfig.sysSet);

            }
            stepData.MergeAtlPrt(atlPrt.Atl, SysConfig.sysSet);
            return stepData;
        }

        /// <summary>
        /// 更新通道化成名
        /// </summary>
        public void WriteIni( string strKey, string strValue)
        {
            // The INI path is the config directory plus the start mode's text plus ".ini", section
            // BTS, so each start mode keeps its own formation names.
            Common.IniFile.Write(Common.BTS.ConfigDir() + "\\" + SystemSet.Text(_sysConfig.sysSet.StartModee) + ".ini", "BTS", strKey, strValue);
        }

        /// <summary>
        /// 获取任意条通道条码
        /// </summary>
        /// <param name="dicBattery">条码字典</param>
        /// <returns></returns>
        private string GetArbitraryBarCode(Dictionary<int,string> dicBattery)
        {
            // Returns the first non-blank value in the dictionary's enumeration order, or an empty
            // string when there is none.
            string strBarcode = "";
            foreach (KeyValuePair<int, string> item in dicBattery)
            {
                if (!string.IsNullOrWhiteSpace(item.Value))
                {
                    strBarcode = item.Value;
                    break;
                }
            }
            return strBarcode;
        }

        /// <summary>
        /// 保存条码
        /// </summary>
        /// <param name="dicBattery">返回条码字典</param>
        /// <returns>程序完成状况，有错返回 false,无错返回 true</returns>
        private bool SaveBar(out Dictionary<int, string> dicBattery)
        {
            // Builds the map from the barcode grid. A row is skipped when its channel cell is not
            // an integer or its barcode is blank, so that channel never reaches the start command.
            dicBattery = new Dictionary<int, string>();
            try
            {

                foreach (DataGridViewRow dataRow in dataGridViewManageBarcode.Rows)
                {
                    int chlNumber = 0;
                    // Value.ToString() throws on an empty cell; the catch below logs it and the
                    // start is refused.
                    if (int.TryParse(dataRow.Cells[colChlNumber.Name].Value.ToString(), out chlNumber))
                    {
                        string bar = dataRow.Cells[colBar.Name].Value.ToString();
                        // Dictionary.Add throws on a repeated channel number, and the catch turns
                        // that into a false result.
                        if (!string.IsNullOrWhiteSpace(bar))
                            dicBattery.Add(chlNumber, bar);
                    }
                }                
                
                //输入的最大通道数，不能超过录制池的最大通道数
                Dictionary<int, string> dicBar = dicBattery;
                // Finds the entry with the largest channel number; on an empty map, First throws
                // and the catch returns false. Example: with 48 channels in listAllChl, a row
                // numbered 49 is rejected.
                KeyValuePair<int, string> kvMax = dicBar.First(a => a.Key == dicBar.Keys.Max());
                int allChlCount = _listAllChl.Count;
                if (kvMax.Key > allChlCount)
                {
                    MessageBox.Show(Common.Resource.Resource.EnterMaxChlNumMoreThan);
                    return false;
                }
                
                //通道号不能重复
                var code = from x in dicBar
                           group x by x.Key into g
                           let count = g.Count()
                           where count > 1
                           select g;
                // Reports the first channel number found more than once and refuses the start.
                foreach (var ele in code)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.duplicateBarcode, ele.Key),Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("整柜启动--录入条码--保存条码错误{0}",ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 备份条码
        /// </summary>
        /// <param name="dicBar"></param>
        private void BackupBarcode(Dictionary<int, string> dicBar)
        {
            //1、备份条码
            int allChlCount = _listAllChl.Count;
            // Writes Fixture<DevID>.csv in the formation folder, starting at row 2: column 1 holds
            // the channel number, column 2 the barcode or blank, column 3 "0". LoadCSVBarcode
            // reads this layout back: rows from 2, columns 1 and 2, at least three columns.
            string path = _sysConfig.sysSet.DefaultFormPath + strFormationName + "\\Fixture" + _node.DevID + ".csv";
            CsvStreamWriter writer = new CsvStreamWriter(path);
            // Every cabinet channel gets a row, not only those with barcodes; for example, channel
            // 5 with no barcode is written with an empty column 2.
            for (int i = 1; i <= allChlCount; i++)
            {
                writer[i + 1, 1] = i.ToString();
                if (dicBar.ContainsKey(i))
                {
                    writer[i + 1, 2] = dicBar[i];
                }
                else
                {
                    writer[i + 1, 2] = "";
                }
                writer[i + 1, 3] = "0";
            }
            writer.Save(false);
            LogFile.LogHit(string.Format("整柜启动--保持录入的条码在：{0}", path));
        }

        /// <summary>
        /// 批次号已使用
        /// </summary>
        /// <param name="strBatchNumber">批次号</param>
        /// <returns>已使用返回true，否 false</returns>
        private bool IsUseBatchNumber(string strBatchNumber)
        {
            // Servers with SvrVersion 2048 or higher keep batches in table test, older ones in
            // test_note.
            string table = "test_note";
            if ((int)_client.SvrVersion >= 2048)
            {
                table = "test";
            }

            //保存的语句
            string cmd = "SELECT COUNT(*) FROM " + table + " WHERE batch_no='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(strBatchNumber) + "';";
            // The batch number is escaped with MySqlHelper.EscapeString before going into the
            // quoted literal; the batch counts as used unless the parsed count is exactly "0".
            if (Common.Sql.ParseStr(Common.MySqlHelper.Execute(_client.SvrIP, cmd), 0, "count(*)") == "0")
            {
                return false;
            }
            return true;
        }
       
        /// <summary>
        /// 发送启动工步
        /// </summary>
        /// <param name="dicBat">通道号及条码</param>
        /// <returns></returns>
        private bool SendStartStep(Step stepData, Dictionary<int, string> dicBat)
        {
            //1,发送启动
            try
            {
                // Refuses early when no client is set or it is not connected, before any file is
                // written.
                if(_client==null||!_client.Connected)
                {
                    MessageBox.Show(Common.Resource.Resource.StartupTestFailedServerOffline,Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Keeps only non-blank barcodes, so only channels with a barcode can be selected
                // below.
                Dictionary<int, string> dicBarcode = new Dictionary<int, string>();
                foreach (var item in dicBat)
                {
                    if (!string.IsNullOrWhiteSpace(item.Value))
                    {
                        dicBarcode.Add(item.Key, item.Value);
                    }
                }
                //1.1 判断通道是否符合启动条件

                List<Channel> listChl = _client.LookForChls(_node.DeviceType, _node.DevID);
                List<BarcodeDefine> listBar = new List<BarcodeDefine>();
                // Channels are matched to barcodes by position: the i-th channel from LookForChls
                // takes the barcode of channel number i+1. A channel is included only when it and
                // its auxiliary are online, its work type allows a start, and it has a barcode;
                // others are left out without a message.
                for (int i = 0; i < listChl.Count; i++)
                {
                    Channel chl = listChl[i];
                    //当辅助通道在线、主通道在线并且通道在禁启用中允许启动且有条码
                    if (chl.IsOnline && chl.IsAuxOnline && Common.WorkType.AllowStart(chl.WorkTypee)&&dicBarcode.ContainsKey(i+1))
                    {
                        BarcodeDefine bd = new BarcodeDefine();
                        bd.Barcode = dicBarcode[i + 1];
                        bd.DevID = chl.DevID;
                        bd.DevType = (byte)chl.DevType;
                        bd.UnitID = chl.UnitID;
                        bd.ChlID = chl.ChlID;

                        listBar.Add(bd);
                    }
                }
                //1.2 模拟运行工步
                string strSimResult = SimFile.LoadSimFile(stepData);
                if (!string.IsNullOrWhiteSpace(strSimResult))
                {                  
                    MessageBox.Show(strSimResult, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Device dev = _client.LookForDev(_node.DeviceType, _node.DevID);
                // CheckZwjVer returns a list of entries; a non-empty list is shown as text through
                // GetCheckZwjVerStr and the start stops.
                List<Tuple<int, Common.StepType.type, Common.SysStepLimit.type>> list = stepData.CheckZwjVer(dev);
                if (list.Count > 0)
                {
                    MessageBox.Show(stepData.GetCheckZwjVerStr(list, _client.AllowZwjFunc),Common.Resource.Resource.error);
                    return false;
                }

                // Saving the backup step file into the formation folder can fail without stopping
                // the start; the failure is only logged.
                if (!XmlStep.SaveStepFile(_sysConfig.sysSet.DefaultFormPath + strFormationName+"\\"+stepData.StepFileName, stepData, MainFrame.Title))
                {
                    LogFile.LogErr(string.Format("整柜启动--备份工步文件失败"));
                }
                // Backup gets the full map, so every cabinet channel row is written even for
                // channels not started.
                BackupBarcode(dicBat);
                // Global protection is loaded into stepData right before sending, so the command
                // carries whatever SysGlobalPrt.Load returns at that moment.
                stepData.GlobalPrt = SysGlobalPrt.Load();
                // The send follows all checks; listBar may be empty if no channel qualified, and
                // the method still returns true.
                _client.SendStartStep(_node.DeviceType, _node.DevID, stepData, listBar);
                LogAction.WriteLine(LogAction.LogType.StartChannel, _client.UserInfo.UserStr, " ", listBar);

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("整柜启动--下发启动通道时错误:{0}", ex.Message));
                return false;
            }
            

        }

        #endregion

        #region  DataGridViewParameter
        /// <summary>
        /// 控件重画
        /// </summary>
        private void dataGridViewParameter_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel slate-gray border on all four sides of the parameter grid.
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics,
                this.dataGridViewParameter.ClientRectangle,
                Color.LightSlateGray, 1, ButtonBorderStyle.Solid,
                Color.LightSlateGray, 1, ButtonBorderStyle.Solid,
                Color.LightSlateGray, 1, ButtonBorderStyle.Solid,
                Color.LightSlateGray, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 二级菜单双击事件
        /// </summary>
        private void dataGridViewParameter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //当前选择的单元格
            DataGridViewCell currCell = this.dataGridViewParameter.CurrentCell;
            // Only a double-click on the value cell of the formation or flow-file row opens a
            // picker; the batch and tray rows are typed.
            if (currCell == null)
                return;
            if (currCell.ColumnIndex == colValues.Index)      //值
            {
                if (currCell.RowIndex == rowFormationName)
                {
                    this.NewFormationCatalog();      //创建化成名
                }

                else if (currCell.RowIndex == rowProcessFlowFile)
                {
                    this.ImprotStepFile();  //输入工步
                }
            }
        }
        /// <summary>
        /// 弹出新建化成名编辑框,并执行新建化成名功能
        /// </summary>
        private void NewFormationCatalog()
        {
            // NewICCatalog reports the chosen name through PassByValue, which ICNumbel writes into
            // the grid; the dialog is modal.
            NewICCatalog frmNewIC = new NewICCatalog(_sysConfig.sysSet.DefaultFormPath);
            frmNewIC.Node = this._node;
            frmNewIC.PassByValue += new NewICCatalog.delegatePassByValue(ICNumbel);
            frmNewIC.Client = _client;
            //执行新建化成名功能
            frmNewIC.ShowDialog();
        }
        /// <summary>
        ///  化成名编号
        /// </summary>
        /// <param name="strvaLue"></param>
        private void ICNumbel(string strvaLue)
        {
            // Writes the name into the read-only formation cell; the start handler reads it back
            // from there.
            dataGridViewParameter.Rows[rowFormationName].Cells[colValues.Name].Value = strvaLue;   
        }

        /// <summary>
        /// 导入工步文件
        /// </summary>
        private void ImprotStepFile()
        {
            // Only the chosen path is stored; the file is loaded and checked when the start button
            // is pressed.
            OpenFileDialog od = new OpenFileDialog();
            od.Filter ="工步XML文件|*.xml";
            od.RestoreDirectory = true;
            string strCaptioin = "";            
            if (od.ShowDialog()== DialogResult.OK)
            {
                strCaptioin = od.FileName;     
            }
            else
            {
                return;
            }
            dataGridViewParameter.Rows[rowProcessFlowFile].Cells[colValues.Name].Value = strCaptioin;
        }

        /// <summary>
        /// 编辑工步
        /// </summary>
        private void MenuItemEidtStep_Click(object sender, EventArgs e)
        {          
            EditStepFile();
        }
        /// <summary>
        /// 点击编辑工步
        /// </summary>
        private void EditStepFile()
        {
            try
            {
                // Reads the flow file path fresh from the grid, so a path picked since the last
                // start attempt is used.
                strProcessFlowFile = dataGridViewParameter.Rows[rowProcessFlowFile].Cells[colValues.Name].EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(strProcessFlowFile))
                {
                    MessageBox.Show(Common.Resource.Resource.ProcessFlowFile + " "+Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The editor is set up from the reference channel (device, charge current range,
                // voltage range and step ranges), the server's allowed functions and the logged-in
                // user.
                StepEdit frmEdit = new StepEdit(SysConfig, _node.DevID, StepEdit.type.wholestart);
                frmEdit.StartDev = Client.LookForDev(chl.DevType, chl.DevID);
                frmEdit.EnableZwjVer = Client.AllowZwjFunc;
                frmEdit.CurrRange = _chl.ChgCurrRange;
                frmEdit.VoltRange = (int)_chl.VoltRange;
                frmEdit.ListStepRange.AddRange(_chl.ListStepRange);
                frmEdit.UserName = _client.UserInfo.UserStr;

                // Loads the file with the same byte-code path as the start path; the editor
                // receives the data through SetStep and runs modally.
                Step stepData = new Common.XmlStep().LoadFile(strProcessFlowFile,_sysConfig.sysSet.ByteCodePath);
                if (stepData == null)
                {
                    MessageBox.Show(Resource.workFileContentError + ":" + XmlStep.ErrCode);
                    return;
                }
                frmEdit.SetStep(stepData, false);
                frmEdit.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("整柜启动--打开编辑工步时错误：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 点击从本地中导入条码
        /// </summary>
        private void MenuItemLoactionBarcode_Click(object sender, EventArgs e)
        {
            LocationImportBar();
        }
        /// <summary>
        /// 从本地导入条码
        /// </summary>
        private void LocationImportBar()
        {
            try
            {
                //获取条码文件路径
                OpenFileDialog od = new OpenFileDialog();
                // The filter offers DBF, CSV and all files, but only .csv and .dbf extensions, in
                // any case, are parsed below.
                od.Filter = "DBF文件|*.DBF|CSV文件|*.CSV|全部文件(*.*)|*.*";
                od.RestoreDirectory = true;
                string strCaptioin = "";
                if (od.ShowDialog() == DialogResult.OK)
                {
                    strCaptioin = od.FileName;
                }
                else
                {
                    return;
                }

                //为通道赋条码
                string fileExtension = Path.GetExtension(strCaptioin);               
                Dictionary<string, string> dicBar = new Dictionary<string, string>();
                if (string.Equals(fileExtension, ".csv", StringComparison.OrdinalIgnoreCase))
                {
                    //读取CSV格式文件
                    dicBar = LoadCSVBarcode(strCaptioin);
                     
                }
                else if (string.Equals(fileExtension, ".DBF", StringComparison.OrdinalIgnoreCase))
                {
                    //读取DBF格式文件
                    dicBar = LoadDbfBarcode(strCaptioin);
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.BarcodeLoadingFailed);
                    return ;
                }

                //显示条码
                ShowGridViewManageBarcode(dicBar);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("整柜启动--导入条码时错误：{0}", ex.Message));
            }
            

        }
        /// <summary>
        /// 显示条码于表格
        /// </summary>
        /// <param name="dicBar">条码字典</param>
        /// <returns>程序执行得是否成功</returns>
        private bool ShowGridViewManageBarcode(Dictionary<string,string> dicBar)
        {
            try
            {
                // A null map is what the loaders return after an error, so it is reported as bad
                // content.
                if (dicBar == null)
                {
                    MessageBox.Show(Common.Resource.Resource.BarcodeLoadingFailedContentWrong);
                    return false;
                }
                // Existing rows are cleared, so each import replaces the list. Channel-number keys
                // are written as text and parsed back by SaveBar.
                dataGridViewManageBarcode.Rows.Clear();
                foreach (KeyValuePair<string,string> item in dicBar)
                {                 
                    int rowIndex = dataGridViewManageBarcode.Rows.Add();
                    DataGridViewRow dataRow = dataGridViewManageBarcode.Rows[rowIndex];
                    dataRow.Cells[colChlNumber.Name].Value = item.Key;
                    dataRow.Cells[colBar.Name].Value = item.Value;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("整柜启动--根据路径显示条码于表格时错误：{0}", ex.Message));
                return false;
            }
           
        }
        /// <summary>
        /// 加载CSV条码
        /// </summary>
        /// <param name="strFilePath">CSV条码路径</param>
        /// <returns>返回CSV条码</returns>
        private Dictionary<string, string> LoadCSVBarcode(string strFilePath)
        {
            Dictionary<string, string> dicBarcode = new Dictionary<string, string>();
            try
            {                
                CsvStreamReader reader = new CsvStreamReader(strFilePath);
                // Files with fewer than three columns yield an empty map and therefore an empty
                // grid, and row 1 is skipped. A repeated channel number makes Add throw, and the
                // catch returns null.
                if (reader.ColCount >= 3)
                {
                    for (int row = 2; row <= reader.RowCount; row++)
                    {
                        string strKey = reader[row, 1];
                        string strValue= reader[row, 2];
                        dicBarcode.Add(strKey,strValue);
                    }
                }
                return dicBarcode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("整柜启动加载CSV条码错误：{0}", ex.Message));
                return null;
            }
            
        }

        /// <summary>
        ///加载Dbf条码 
        /// </summary>
        /// <param name="strPath">Dbf路径</param>
        /// <returns>条码字典</returns>
        private Dictionary<string, string> LoadDbfBarcode(string strPath)
        {
            Dictionary<string, string> dicBarcode = new Dictionary<string, string>();
            // Encoding.Default decodes the DBF text fields with the system code page.
            DbfFile file = new DbfFile(Encoding.Default);
            try
            {
                file.Open(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                DbfRecord record = file.ReadNext();
                bool blBar = false;
                // blBar becomes true once any CELLNAME longer than one character is read,
                // including the current record. On a repeated CELLNO, reading stops if blBar is
                // set; otherwise the map is cleared and filling restarts. Example:
                // (1,blank),(2,blank),(1,blank) clears at the third record and keeps going.
                while (record != null)
                {
                    String strKey = record["CELLNO"].Trim();
                    String strValue = record["CELLNAME"].Trim();
                    if (strValue.Length > 1)
                        blBar = true;

                    if (dicBarcode.ContainsKey(strKey))
                    {
                        if (blBar == true)
                            break;
                        else
                            dicBarcode.Clear();
                    }
                    dicBarcode.Add(strKey, strValue);

                    record = file.ReadNext();
                }
                return dicBarcode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("整柜启动加载DBF条码错误：{0}",ex.Message));
                return null;
            }
            finally
            {
                // Close runs on every path, including after an open or read failure.
                file.Close();
            }
        }
        /// <summary>
        /// 点击从BIS中导入条码
        /// </summary>
        private void MenuItemBISBarcode_Click(object sender, EventArgs e)
        {
            // The tray number is required because the BIS lookup is made by tray; it is read into
            // the field the worker thread uses.
            strTrayNo = dataGridViewParameter.Rows[rowTrayNo].Cells[colValues.Name].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(strTrayNo))
            {
                MessageBox.Show(Common.Resource.Resource.TrayNo + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The lookup runs on a background thread so the form stays responsive. IsBackground
            // lets the process exit without waiting for it, and FormClosing aborts it if it is
            // still running.
            _threadGetBar = new Thread(GetBISBarcodeFormTray);
            _threadGetBar.IsBackground = true;
            _threadGetBar.Start();
                        
        }
        /// <summary>
        /// 从产线获取条码于表格
        /// </summary>
        private void GetBISBarcodeFormTray()
        {
            // Runs off the UI thread, so the progress indicator is shown and hidden through
            // Invoke; the grid is replaced only when the lookup succeeds.
            ProgressBISIsVisible(true);
            string[] barcodes = new string[0];
            if(getBISBarcode(ref barcodes))
            {
                UpdateGridManageBarcode(barcodes);
            }
            ProgressBISIsVisible(false);
        }

        private bool getBISBarcode(ref string[] Barcodes)
        {
            // When ChlViewRightMenu.autoLine is not set, a message is shown and nothing is loaded.
            if (ChlViewRightMenu.autoLine != null)
            {
                string strErr = string.Empty;

                // GteBisBarcode fills Barcodes and strErr. A false result shows strErr, and a null
                // array after success is reported as no barcodes.
                if (!ChlViewRightMenu.autoLine.GteBisBarcode(strTrayNo, ref Barcodes, ref strErr))
                {
                    MessageBox.Show(strErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    return false;
                }
                if (Barcodes == null)
                {
                    MessageBox.Show(Common.Resource.Resource.NoBarfromBIS, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    return false;
                }
                return true;
            }
            else
            {
                MessageBox.Show(Common.Resource.Resource.LALLStart0Show1, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return false;
            }
        }

        private void ProgressBISIsVisible(bool IsVisible)
        {
            // Invoke blocks the worker thread until the UI thread has run the action.
            Action action = () =>
                {
                    if (IsVisible)
                        ShowProgress();
                    else
                        HideProgress();
                };
            this.Invoke(action);
        }

        private void ShowProgress()
        {
            ProgressBIS.IsRunning = true;
            ProgressBIS.Visible = true;
        }

        private void HideProgress()
        {
            ProgressBIS.Visible = false;
            ProgressBIS.IsRunning = false;
        }

        private void UpdateGridManageBarcode(string[] Barcodes)
        {
            Action action = () =>
                {
                    // Barcodes are numbered by array position: index 0 becomes channel 1, index 1
                    // channel 2, and so on.
                    dataGridViewManageBarcode.Rows.Clear();
                    for (int i = 0; i < Barcodes.Length; i++)
                    {
                        int row = dataGridViewManageBarcode.Rows.Add();
                        DataGridViewRow dataRow = dataGridViewManageBarcode.Rows[row];
                        dataRow.Cells[colChlNumber.Name].Value = i + 1;
                        dataRow.Cells[colBar.Name].Value = Barcodes[i];
                    }
                };
            this.Invoke(action);            
        }
       

        /// <summary>
        /// 窗口退出事件
        /// </summary>
        private void WholeCabinetStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a BIS lookup that is still running when the form closes.
            if (_threadGetBar != null && _threadGetBar.IsAlive)
            {
                _threadGetBar.Abort();
            }
        }
        /// <summary>
        /// 根据化成名导入条码[DBF]
        /// </summary>
        private void MenuItemICNameImprotBarDBF_Click(object sender, EventArgs e)
        {
            try
            {
                ICNameImprotBarDBF();
            }
            catch (Exception ex)
            {
                // Logs the full exception text, while the other handlers log only the message.
                LogFile.LogErr(ex.ToString());
            }
           
        }
        /// <summary>
        /// 根据化成名导入条码，化成名文件夹下必须存在dbf文件
        /// </summary>
        private void ICNameImprotBarDBF()
        {
            try
            {

                strFormationName = dataGridViewParameter.Rows[rowFormationName].Cells[colValues.Name].EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(strFormationName))
                {
                    MessageBox.Show(Common.Resource.Resource.FormationName + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Looks in DefaultFormPath plus the formation name for the first file whose
                // extension is exactly ".DBF". The comparison is case-sensitive, so a lower-case
                // ".dbf" is not picked, and a missing folder throws into the catch below.
                DirectoryInfo dirFormtion = new DirectoryInfo(_sysConfig.sysSet.DefaultFormPath + strFormationName);
                if (dirFormtion.GetFiles().Length < 1)
                {
                    MessageBox.Show(Common.Resource.Resource.LALLStart0Show2, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string strBarCodefilePath = string.Empty;
                foreach (FileInfo file in dirFormtion.GetFiles())
                {
                    if (file.Extension == ".DBF")
                    {
                        strBarCodefilePath = file.FullName;
                        break;
                    }
                }
                if (string.IsNullOrWhiteSpace(strBarCodefilePath))
                {
                    MessageBox.Show(Common.Resource.Resource.LALLStart0Show3, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Dictionary<string, string> dicBar = new Dictionary<string, string>();
                // A null result from LoadDbfBarcode is reported by ShowGridViewManageBarcode
                // rather than here.
                dicBar = LoadDbfBarcode(strBarCodefilePath);
                ShowGridViewManageBarcode(dicBar);
            }
            catch (Exception ex)
            {

                LogFile.LogErr(string.Format("整柜启动--根据化成名导入条码[DBF]时错误：{0}",ex.Message));
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Container for designer components that need disposing, such as the two context menus.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.DataGridViewNF dataGridViewManageBarcode;
        private System.Windows.Forms.Button btnAllStart;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressBIS;
        private CommonCtrl.DataGridViewNF dataGridViewParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValues;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStripParameter;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEidtStep;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStripManageBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLoactionBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBISBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemICNameImprotBarDBF;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the parameter grid on top and the barcode grid below, each with its context menu,
        /// plus the start button and the hidden BIS progress indicator. It wires the click, paint,
        /// double-click, Load and FormClosing handlers; RefreshLanguage later replaces the captions
        /// set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleParameter = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleValues = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewManageBarcode = new CommonCtrl.DataGridViewNF();
            this.colChlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContextMenuStripManageBarcode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemLoactionBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBISBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemICNameImprotBarDBF = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAllStart = new System.Windows.Forms.Button();
            this.ProgressBIS = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewParameter = new CommonCtrl.DataGridViewNF();
            this.colParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContextMenuStripParameter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemEidtStep = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManageBarcode)).BeginInit();
            this.ContextMenuStripManageBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParameter)).BeginInit();
            this.ContextMenuStripParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewManageBarcode
            // 
            this.dataGridViewManageBarcode.AllowUserToAddRows = false;
            this.dataGridViewManageBarcode.AllowUserToResizeRows = false;
            this.dataGridViewManageBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewManageBarcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewManageBarcode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChlNumber,
            this.colBar});
            this.dataGridViewManageBarcode.ContextMenuStrip = this.ContextMenuStripManageBarcode;
            this.dataGridViewManageBarcode.EnableHeadersVisualStyles = false;
            this.dataGridViewManageBarcode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewManageBarcode.Location = new System.Drawing.Point(12, 120);
            this.dataGridViewManageBarcode.Name = "dataGridViewManageBarcode";
            this.dataGridViewManageBarcode.ReDrawHead = false;
            this.dataGridViewManageBarcode.RowHeadersVisible = false;
            this.dataGridViewManageBarcode.RowHeadersWidth = 40;
            this.dataGridViewManageBarcode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewManageBarcode.RowTemplate.Height = 23;
            this.dataGridViewManageBarcode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewManageBarcode.Size = new System.Drawing.Size(478, 237);
            this.dataGridViewManageBarcode.TabIndex = 23;
            // 
            // colChlNumber
            // 
            this.colChlNumber.FillWeight = 121.8274F;
            this.colChlNumber.HeaderText = "通道号";
            this.colChlNumber.Name = "colChlNumber";
            this.colChlNumber.ReadOnly = true;
            this.colChlNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlNumber.Width = 120;
            // 
            // colBar
            // 
            this.colBar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBar.FillWeight = 78.17259F;
            this.colBar.HeaderText = "条码";
            this.colBar.Name = "colBar";
            this.colBar.ReadOnly = true;
            this.colBar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ContextMenuStripManageBarcode
            // 
            this.ContextMenuStripManageBarcode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemLoactionBarcode,
            this.MenuItemBISBarcode,
            this.MenuItemICNameImprotBarDBF});
            this.ContextMenuStripManageBarcode.Name = "contextMenuStrip1";
            this.ContextMenuStripManageBarcode.Size = new System.Drawing.Size(216, 70);
            // 
            // MenuItemLoactionBarcode
            // 
            this.MenuItemLoactionBarcode.Name = "MenuItemLoactionBarcode";
            this.MenuItemLoactionBarcode.Size = new System.Drawing.Size(215, 22);
            this.MenuItemLoactionBarcode.Text = "从本地获取条码";
            this.MenuItemLoactionBarcode.Click += new System.EventHandler(this.MenuItemLoactionBarcode_Click);
            // 
            // MenuItemBISBarcode
            // 
            this.MenuItemBISBarcode.Name = "MenuItemBISBarcode";
            this.MenuItemBISBarcode.Size = new System.Drawing.Size(215, 22);
            this.MenuItemBISBarcode.Text = "从BIS获取条码";
            this.MenuItemBISBarcode.Click += new System.EventHandler(this.MenuItemBISBarcode_Click);
            // 
            // MenuItemICNameImprotBarDBF
            // 
            this.MenuItemICNameImprotBarDBF.Name = "MenuItemICNameImprotBarDBF";
            this.MenuItemICNameImprotBarDBF.Size = new System.Drawing.Size(215, 22);
            this.MenuItemICNameImprotBarDBF.Text = "根据化成名导入条码[DBF]";
            this.MenuItemICNameImprotBarDBF.Click += new System.EventHandler(this.MenuItemICNameImprotBarDBF_Click);
            // 
            // btnAllStart
            // 
            this.btnAllStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAllStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllStart.Location = new System.Drawing.Point(356, 362);
            this.btnAllStart.Name = "btnAllStart";
            this.btnAllStart.Size = new System.Drawing.Size(134, 34);
            this.btnAllStart.TabIndex = 26;
            this.btnAllStart.Text = "整柜启动";
            this.btnAllStart.Click += new System.EventHandler(this.btnAllStart_Click);
            // 
            // ProgressBIS
            // 
            this.ProgressBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressBIS.BackColor = System.Drawing.Color.Transparent;
            this.ProgressBIS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressBIS.Location = new System.Drawing.Point(185, 192);
            this.ProgressBIS.Name = "ProgressBIS";
            this.ProgressBIS.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressBIS.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressBIS.Size = new System.Drawing.Size(115, 115);
            this.ProgressBIS.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressBIS.TabIndex = 60;
            this.ProgressBIS.Visible = false;
            // 
            // dataGridViewParameter
            // 
            this.dataGridViewParameter.AllowUserToAddRows = false;
            this.dataGridViewParameter.AllowUserToDeleteRows = false;
            this.dataGridViewParameter.AllowUserToResizeColumns = false;
            this.dataGridViewParameter.AllowUserToResizeRows = false;
            this.dataGridViewParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParameter,
            this.colValues});
            this.dataGridViewParameter.ContextMenuStrip = this.ContextMenuStripParameter;
            this.dataGridViewParameter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewParameter.EnableHeadersVisualStyles = false;
            this.dataGridViewParameter.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewParameter.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewParameter.Name = "dataGridViewParameter";
            this.dataGridViewParameter.ReDrawHead = false;
            this.dataGridViewParameter.RowHeadersVisible = false;
            this.dataGridViewParameter.RowHeadersWidth = 40;
            this.dataGridViewParameter.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewParameter.RowTemplate.Height = 23;
            this.dataGridViewParameter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewParameter.Size = new System.Drawing.Size(478, 102);
            this.dataGridViewParameter.TabIndex = 62;
            this.dataGridViewParameter.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridViewParameter_Paint);
            this.dataGridViewParameter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewParameter_MouseDoubleClick);
            // 
            // colParameter
            // 
            dataGridViewCellStyleParameter.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleParameter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyleParameter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.colParameter.DefaultCellStyle = dataGridViewCellStyleParameter;
            this.colParameter.HeaderText = "参数名";
            this.colParameter.Name = "colParameter";
            this.colParameter.ReadOnly = true;
            this.colParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colParameter.Width = 120;
            // 
            // colValues
            // 
            this.colValues.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyleValues.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleValues.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyleValues.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(138)))));
            this.colValues.DefaultCellStyle = dataGridViewCellStyleValues;
            this.colValues.HeaderText = "值";
            this.colValues.Name = "colValues";
            this.colValues.ReadOnly = true;
            this.colValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ContextMenuStripParameter
            // 
            this.ContextMenuStripParameter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemEidtStep});
            this.ContextMenuStripParameter.Name = "ContextMenuStripParameter";
            this.ContextMenuStripParameter.Size = new System.Drawing.Size(125, 26);
            // 
            // MenuItemEidtStep
            // 
            this.MenuItemEidtStep.Name = "MenuItemEidtStep";
            this.MenuItemEidtStep.Size = new System.Drawing.Size(124, 22);
            this.MenuItemEidtStep.Text = "编辑工步";
            this.MenuItemEidtStep.Click += new System.EventHandler(this.MenuItemEidtStep_Click);
            // 
            // AllStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(502, 403);
            this.Controls.Add(this.dataGridViewParameter);
            this.Controls.Add(this.ProgressBIS);
            this.Controls.Add(this.btnAllStart);
            this.Controls.Add(this.dataGridViewManageBarcode);
            this.MinimizeBox = false;
            this.Name = "AllStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "整柜启动";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WholeCabinetStart_FormClosing);
            this.Load += new System.EventHandler(this.AllStart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManageBarcode)).EndInit();
            this.ContextMenuStripManageBarcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParameter)).EndInit();
            this.ContextMenuStripParameter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
