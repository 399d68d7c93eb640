/*
 * A start dialog for one device. Opening the form first shows the saved barcode root directory. A
 * background thread then takes the first barcode XML file in that directory and parses it into
 * per-channel rows, resolves the step file and sorting CSV paths, and parses the sorting limits;
 * both lists are shown in virtual-mode grids. The start button stays disabled while this runs.
 * Clicking start validates the inputs, loads the step file, names the run and backs up its files,
 * then sends one start command per device group of matched channels. config, Client and Node are
 * read but never assigned here, so the caller must set them before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Data;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using Network;
using Common;
using Merry_BurninIn;
using Microsoft.WindowsAPICodePack.Dialogs;
using CommonCtrl;

namespace BTS.RigthMenuView.StepEditAndView
{
    public partial class MBStartUpWnd : Form
    {
        /// <summary>
        /// Connection used for the online check, for MySQL queries through SvrIP, for device and
        /// channel lookup, and for sending the start command.
        /// </summary>
        private Client _client;
        /// <summary>
        /// Device being started: every barcode row must carry its DevID, and its channel list
        /// decides which channels receive barcodes.
        /// </summary>
        private NodeEx _node;
        /// <summary>
        /// Supplies the ML network address, the KeepBarcode switch and the backup share path; a
        /// null value makes the start click fail inside its catch.
        /// </summary>
        public AutoLine.AutoLineSysConfig config;       //自动线系统配置文件
        /// <summary>
        /// Background loader started in the Shown handler; the progress bar's unload event aborts
        /// it while it is still alive.
        /// </summary>
        private System.Threading.Thread _LoadingThread;

        /// <summary>
        /// Backed by _sysConfig and read for the byte-code path, the default formation folder,
        /// HideCtrlStepID and the whole-protection merge settings.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }
        public NodeEx Node
        {
            get { return _node; }
            set { _node = value; }
        }

        /// <summary>
        /// These six fields come from splitting the barcode file name on '_'; this one is segment
        /// 0, which still carries the leading '#'.
        /// </summary>
        private string _devNume = "";//编码规则内容-设备号
        /// <summary>
        /// Segment 2 of the barcode file name; passed to BurninIn.GetPath together with the model
        /// to resolve the step and sorting files.
        /// </summary>
        private string _finishedItemNumber = "";//编码规则内容-成品料号
        /// <summary>
        /// First six characters of the 12-character segment 3.
        /// </summary>
        private string _barCodeFileNumbelDate = "";//编码规则内容-条码文件号-日期
        /// <summary>
        /// Last six characters of the 12-character segment 3.
        /// </summary>
        private string _serialNumber = "";//编码规则内容-流水号
        /// <summary>
        /// Segment 1 of the barcode file name and the first argument to BurninIn.GetPath.
        /// </summary>
        private string _modeNumbel = "";//编码规则内容-型号
        /// <summary>
        /// Segment 4 uppercased with ".XML" removed, e.g. "v2.xml" becomes "V2".
        /// </summary>
        private string _versionNumber = "";//编码规则内容-版本
        /// <summary>
        /// Rebuilt from the sorting CSV on each load; it feeds the sorting grid and is serialized
        /// into the log line for each device group at start.
        /// </summary>
        private List<SortingContent> _listSortingContent = new List<SortingContent>();//分选内容
        /// <summary>
        /// Rebuilt from the barcode XML on each load; it feeds the barcode grid and is matched to
        /// channels by device, unit and channel number.
        /// </summary>
        private List<BarCodeContent> _listBarCodeContent = new List<BarCodeContent>();//条码内容
        /// <summary>
        /// Full path of the barcode XML chosen during loading; it is parsed, copied into the backup
        /// folder and possibly deleted after start.
        /// </summary>
        private string _barcodeFilePath = "";//条码文件路径
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Set by GetStepInFolder and used afterwards by SendStartStep and BackupBarcode as the
        /// backup subfolder name, so the step must load before either runs.
        /// </summary>
        private string _formationName = "";//化成名
        /// <summary>
        /// RefreshLanguage runs after InitializeComponent so the resource strings replace the fixed
        /// texts set by the designer.
        /// </summary>
        public MBStartUpWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }
        /// <summary>
        /// 刷新语言显示
        /// </summary>
        private void RefreshLanguage()
        {
            //从Resource文件中读取出当前资源文件的值
            this.Text = Common.Resource.Resource.MBStartUp;
            // The button and the window caption share one resource string.
            btnMBStartUp.Text = Common.Resource.Resource.MBStartUp;
            // A colon is appended to each label resource to match the designer's "name:" layout.
            lblBarcodeRootDir.Text = Common.Resource.Resource.BarcodeRootDir + ":";
            lblBarcodeFileName.Text = Common.Resource.Resource.BarcodeFileName + ":";
            lblstepFileDir.Text = Common.Resource.Resource.stepFileDir + ":";
            lblstepFileName.Text = Common.Resource.Resource.stepFileName + ":";
            lblSortingFileDir.Text = Common.Resource.Resource.SortingFileDir + ":";
            lblSortingFileName.Text = Common.Resource.Resource.SortingFileName + ":";
            lbllotNumber.Text = Common.Resource.Resource.batchDefault + ":";
            lblEmployeeNumber.Text = Common.Resource.Resource.EmployeeNumber + ":";
            grpSortingConditions.Text = Common.Resource.Resource.gradeSetting;
            colStepNumber.HeaderText = Common.Resource.Resource.step;
            // Units stay fixed while the quantity word comes from the resource, e.g. the capacity
            // word plus "Max(mAh)".
            colCapacityMax.HeaderText = Common.Resource.Resource.cap + "Max(mAh)";
            colCapacityMin.HeaderText = Common.Resource.Resource.cap + "Min(mAh)";
            colVolMax.HeaderText = Common.Resource.Resource.volt + "Max(V)";
            colVolMin.HeaderText = Common.Resource.Resource.volt + "Min(V)";
            colTimeMax.HeaderText = Common.Resource.Resource.time + "Max(min)";
            colTimeMin.HeaderText = Common.Resource.Resource.time + "Min(min)";
            grpBarcode.Text = Common.Resource.Resource.barcode;
            colSerialNumber.HeaderText = Common.Resource.Resource.index;
            colComputerNumber.HeaderText = Common.Resource.Resource.ComputerNumber;
            colDevNumbel.HeaderText = Common.Resource.Resource.devID;
            colUnit.HeaderText = Common.Resource.Resource.unitID;
            colchl.HeaderText = Common.Resource.Resource.chlID;
            colBarcode.HeaderText = Common.Resource.Resource.batteryBarcode;
            colChannelValidity.HeaderText = Common.Resource.Resource.ChannelValidity;
            colScanTime.HeaderText = Common.Resource.Resource.ScanTime;
        }
        /// <summary>
        /// Form开始运行或加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MBStartUpWnd_Load(object sender, EventArgs e)
        {
            //显示条码根目录
            ShowBarcodeRootDir();
        }
        /// <summary>
        /// 触发mb启动按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMBStartUp_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order. The order matters because GetStepInFolder sets
            // _formationName, and SendStartStep uses it for its backup paths. Any exception,
            // including a null config, is shown and logged.
            try
            {
                //判断自动线ML网络地址
                if (string.IsNullOrWhiteSpace(this.config.strMLNetworkAddr))
                {
                    // A blank ML network address stops the start before any other check runs.
                    MessageBox.Show("ML网络地址不能为空");
                    return;
                }

                //启动前判断
                if (!startJudge())
                {
                    return;
                }

                //条码判断
                if (!JudgeBarcodeOK())
                {
                    return;
                }

                //获取工步数据
                Step StepData = GetStepInFolder(txtstepFileDir.Text);
                // GetStepInFolder has already shown its own message when it returns null.
                if (StepData == null)
                {
                    return;
                }

                //工步数量判断--BTS8优化功能
                if (StepData.ListStep.Count > 255)
                {
                    // When the step list is longer than 255, a single channel whose DevType value
                    // is below BTS8000 rejects the whole start. For example, 300 steps on a node
                    // with one such channel shows the limit message and sends nothing.
                    foreach (Channel v_chl in this.Node.ListChl)
                    {
                        if ((int)v_chl.DevType < (int)DevType.type.BTS8000)
                        {
                            MessageBox.Show(Common.Resource.Resource.stepCount255);
                            return;
                        }
                    }
                }

                //向ML发送启动工步
                if (SendStartStep(StepData))
                {
                    // The dialog closes only after a successful send; on false it stays open so
                    // the user can correct the inputs and retry.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Message box for the user, full stack trace for the log.
                MessageBox.Show(ex.Message);
                LogFile.LogErr("MB btnMBStartUp_Click Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 向ML发送开启工步
        /// </summary>
        /// <param name="stepData"></param>
        /// <returns></returns>
        private bool SendStartStep(Step stepData)
        {
            //网络离线判断
            if (_client == null || !_client.Connected)
            {
                // Nothing can be sent without a live connection, so an offline client ends the
                // start before any file is written.
                MessageBox.Show(Common.Resource.Resource.StartupTestFailedServerOffline, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //获取通道数据
            List<Channel> v_channelData = this.Node.ListChl;
            //获取条码数据
            List<BarcodeDefine> barcodeDefines = new List<BarcodeDefine>();
            // Builds one BarcodeDefine per usable channel. A channel is skipped if it is offline,
            // its auxiliary channel is offline, or its work state does not allow a start.
            for (int i = 0; i < v_channelData.Count; i++)
            {
                Channel chl = v_channelData[i];
                //跳过离线的通道
                if (!chl.IsOnline) continue;
                //跳过辅助通道离线的通道
                if (!chl.IsAuxOnline) continue;
                //跳过不能开始的通道
                if (!WorkType.AllowStart(chl.WorkTypee)) continue;

                // Matching converts the file's string numbers and the channel ids to int, so "03"
                // matches 3. A row must also be valid and carry a non-blank barcode. A non-numeric
                // id throws FormatException, which reaches the click handler's catch.
                var filteringBarcod = _listBarCodeContent.Where(f => Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(chl.DevID) && Convert.ToInt32(f.Unit) == Convert.ToInt32(chl.UnitID) && Convert.ToInt32(f.chl) == Convert.ToInt32(chl.ChlID) && f.ChannelValidity && !string.IsNullOrWhiteSpace(f.Barcode));
                if (filteringBarcod.Count() > 0)
                {
                    //存储条码数据(
                    BarcodeDefine barcode = new BarcodeDefine();
                    // When several rows match one channel, the first one in file order is used.
                    barcode.Barcode = filteringBarcod.ToList()[0].Barcode;
                    barcode.DevID = chl.DevID;
                    barcode.DevType = (byte)chl.DevType;
                    barcode.UnitID = chl.UnitID;
                    barcode.ChlID = chl.ChlID;
                    barcodeDefines.Add(barcode);
                }
            }
            // Stops here when no channel ended up with a usable barcode.
            if (barcodeDefines.Count == 0)
            {
                MessageBox.Show(Common.Resource.Resource.NoBarEffective, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //转化工步曲线文件为xml文件
            string temp = Steps.SimFile.LoadSimFile(stepData);
            // LoadSimFile returns an error text; any non-blank value means the curve conversion
            // failed.
            if (!string.IsNullOrWhiteSpace(temp))
            {
                MessageBox.Show(temp, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //检查固件版本
            Device dev = _client.LookForDev(_node.DeviceType, _node.DevID);
            List<Tuple<int, StepType.type, SysStepLimit.type>> cnt;
            // CheckZwjVer lists the steps the device firmware cannot run; a non-empty list is
            // described to the user and blocks the start.
            if ((cnt = stepData.CheckZwjVer(dev)).Count > 0)
            {
                //复制工步失败,提示用户
                MessageBox.Show(stepData.GetCheckZwjVerStr(cnt, _client.AllowZwjFunc), Common.Resource.Resource.error);
                return false;
            }

            //自动发送启动 修改备份办法
            string strFolder = _sysConfig.sysSet.DefaultFormPath + this._formationName;
            // The folder path is DefaultFormPath concatenated directly with the formation name, so
            // DefaultFormPath must end with a path separator. Create does nothing when the folder
            // already exists.
            DirectoryInfo dir = new DirectoryInfo(strFolder);
            dir.Create();
            //备份工序文件
            if (!XmlStep.SaveStepFile(strFolder + "\\" + stepData.StepFileName, stepData, MainFrame.Title))
            {
                // A failed step-file backup is only logged; the start continues.
                LogFile.LogErr(Common.Resource.Resource.MBStartBackUPError);
            }
            //备份条码文件
            BackupBarcode();
            //向ML发送启动工步
            var tableGroups = from table in barcodeDefines
                              group table by table.DevUid into newtable
                              select newtable;
            // Channels are grouped by DevUid and each group gets one start command. The device
            // type and ID for that command are taken from the group's first element.
            foreach (var tables in tableGroups)
            {
                // On every pass the sorting list is serialized for the log, and the sorting file
                // and barcode file are copied into the backup folder, overwriting earlier copies.
                string StepSortingInfo = EncryptedString.JsonConSerializeObject(this._listSortingContent);
                LogFile.LogHit(string.Format("设备号:{0};化成名:{1};分选条件:{2}", tables.Key, stepData.TestName, StepSortingInfo));
                //复制分选条件文件到备份目录
                File.Copy(this.txtSortingFileDir.Text, strFolder + "\\" + this.txtSortingFileName.Text, true);
                //复制条码文件到备份目录
                File.Copy(this._barcodeFilePath, strFolder + "\\" + this.txtBarcodeFileName.Text, true);
                //是否保留条码文件
                if (!config.KeepBarcode)
                {
                    //删除条码文件
                    try
                    {
                        // With KeepBarcode off, the source barcode file is removed after the copy;
                        // a failed delete is only logged.
                        LogFile.LogHit(string.Format("剪切完后删除原来的条码文件:{0}", this._barcodeFilePath));
                        File.Delete(this._barcodeFilePath);
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }

                // Global protection settings are reloaded just before each send.
                stepData.GlobalPrt = SysGlobalPrt.Load();
                var resultForm = tables.ToList();
                _client.SendStartStep((DevType.type)resultForm[0].DevType, resultForm[0].DevID, stepData, resultForm);
                // Records the start command together with the current user and the channel list.
                LogAction.WriteLine(LogAction.LogType.SENDMLSTART, _client.UserInfo.UserStr, " ", resultForm);
            }
            return true;
        }
        /// <summary>
        /// 备份条码文件
        /// </summary>
        private void BackupBarcode()
        {
            //备份地址
            string backupFilePath = string.Format("{0}{1}\\Fixture{2}.csv"
                            , _sysConfig.sysSet.DefaultFormPath, _formationName, _node.DevID);
            // Writes Fixture{DevID}.csv into the formation folder. Row 1 holds the six headers and
            // channel i goes to row i+2 with 1-based columns; the third channel, for example,
            // lands on row 4 with serial "3".
            CsvStreamWriter barcodeFile = new CsvStreamWriter(backupFilePath);
            barcodeFile[1, 1] = "Serial_Num";
            barcodeFile[1, 2] = "Barcode";
            barcodeFile[1, 3] = "Retest";
            barcodeFile[1, 4] = "Dev";
            barcodeFile[1, 5] = "Unit";
            barcodeFile[1, 6] = "Chl";
            // Every channel of the device gets a row, including offline channels, channels marked
            // invalid and channels without a barcode.
            List<Channel> chls = _client.LookForChls(_node.DeviceType, _node.DevID);
            for (int i = 0; i < chls.Count; i++)
            {
                Channel chl = chls[i];
                // Unlike SendStartStep, this match ignores validity, so any barcode present for
                // the channel is written.
                var filteringBarcod = _listBarCodeContent.Where(f => Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(chl.DevID) && Convert.ToInt32(f.Unit) == Convert.ToInt32(chl.UnitID) && Convert.ToInt32(f.chl) == Convert.ToInt32(chl.ChlID));
                barcodeFile[i + 2, 1] = (i + 1).ToString();
                if (filteringBarcod.Count() > 0)
                {
                    barcodeFile[i + 2, 2] = filteringBarcod.ToList()[0].Barcode;
                }
                else
                {
                    // A channel with no matching row still gets a row, with an empty barcode.
                    barcodeFile[i + 2, 2] = "";
                }
                // The Retest column is always "0".
                barcodeFile[i + 2, 3] = "0";
                barcodeFile[i + 2, 4] = chl.DevID.ToString();
                barcodeFile[i + 2, 5] = chl.UnitID.ToString();
                barcodeFile[i + 2, 6] = chl.ChlID.ToString();
            }
            // The path is logged through a format resource that takes it as its only argument.
            barcodeFile.Save(false);
            LogFile.LogHit(string.Format(Common.Resource.Resource1.MBstartBarcodeSavePosition, backupFilePath));
        }
        /// <summary>
        /// 判断条码是否可用
        /// </summary>
        /// <returns></returns>
        private bool JudgeBarcodeOK()
        {
            // Runs three checks. The file must belong to this device, at least one row must be
            // valid, and barcodes already used in the device's latest test need the user's
            // consent. Any exception is reported and counts as failure.
            try
            {
                bool usable = false;

                #region 判断条码文件是否正确
                // Device numbers are compared as ints, up to and including the first valid row;
                // the loop stops there, so rows after it are not compared.
                foreach (BarCodeContent v_Barcode in _listBarCodeContent)
                {
                    if (Convert.ToInt32(v_Barcode.DevNumbel) != Convert.ToInt32(_node.DevID))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource2.barcodeFIleDevInconsistent, v_Barcode.DevNumbel, _node.DevID), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (v_Barcode.ChannelValidity == true)
                    {
                        usable = true;
                        break;
                    }
                }
                #endregion

                #region 获取条码数据
                if (usable == false)
                {
                    MessageBox.Show(Common.Resource.Resource.NoBarEffective, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                List<BarCodeContent> v_TempBarcode = new List<BarCodeContent>();
                // Finds the newest test_note row for this device's uid, built from the device type
                // and ID.
                string strSql = string.Format("SELECT * FROM test_note WHERE dev_uid = '{0}' ORDER BY test_id DESC LIMIT 1",
                                              ValueValidate.MakeDevUid((byte)_node.DeviceType, (int)_node.DevID));
                DataView dt = MySqlHelper.Execute(_client.SvrIP, strSql);
                if (dt.Count > 0)
                {
                    string v_testId = Sql.ParseStr(dt, 0, "test_id");
                    // Loads the barcodes recorded for that test, with unit, channel and barcode
                    // normalised by StrChg.ChangeBarcode; DevNumbel is left unset.
                    strSql = "SELECT * FROM `barcode_history` WHERE test_id =" + v_testId;
                    dt = MySqlHelper.Execute(_client.SvrIP, strSql);

                    for (int i = 0; i < dt.Count; i++)
                    {
                        BarCodeContent v_Barcode = new BarCodeContent();

                        v_Barcode.Unit = Sql.ParseStr(dt, i, "unit_id");
                        v_Barcode.chl = Sql.ParseStr(dt, i, "chl_id");
                        v_Barcode.Barcode = StrChg.ChangeBarcode(Sql.ParseStr(dt, i, "battery_code"));
                        v_TempBarcode.Add(v_Barcode);
                    }
                }

                // A device with no earlier test, or a test with no barcodes, passes without a
                // prompt.
                if (v_TempBarcode.Count == 0)
                {
                    return true;
                }

                // A reuse means the same barcode on the same unit and channel. Unit and channel
                // are compared as strings here, so "1" and "01" do not match.
                bool isUserBarcode = ((from p1 in v_TempBarcode
                                       join p2 in this._listBarCodeContent
                                       on p1.Barcode equals p2.Barcode
                                       where p1.Unit == p2.Unit && p1.chl == p2.chl
                                       select p1).ToList().Count > 0) ? true : false;
                if (isUserBarcode == true)
                {
                    // Choosing No cancels the start; Yes accepts the reused barcodes.
                    DialogResult dlg = MessageBox.Show(Common.Resource.Resource.barUsedIsreuse, Common.Resource.Resource.ok, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dlg == DialogResult.No)
                    {
                        return false;
                    }
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // Covers database and conversion errors, including a non-numeric device number in
                // the file.
                MessageBox.Show(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// mb启动前判断
        /// </summary>
        /// <returns></returns>
        private bool startJudge()
        {
            //判断条码
            if (_listBarCodeContent.Count < 1)
            {
                // Checks in order: barcode rows exist, a step file path is set, a non-blank lot
                // number is unused, and an employee number is entered. The first failure shows its
                // message and stops.
                MessageBox.Show(Common.Resource.Resource.barcode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // 判断工步文件
            if (string.IsNullOrWhiteSpace(txtstepFileDir.Text))
            {
                MessageBox.Show(Common.Resource.Resource.stepFileName + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //判断批号
            if (!string.IsNullOrWhiteSpace(txtlotNumber.Text) && IsUseBatchNumber(txtlotNumber.Text))
            {
                // A lot number is optional; it is looked up only when one was typed.
                MessageBox.Show(Common.Resource.Resource.batterySn + Common.Resource.Resource.AlreadyUsed, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //判断员工工号
            if (string.IsNullOrWhiteSpace(txtEmployeeNumber.Text))
            {
                MessageBox.Show(Common.Resource.Resource.EmployeeNumber + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断批号
        /// </summary>
        /// <param name="strBatchNumber"></param>
        /// <returns></returns>
        private bool IsUseBatchNumber(string strBatchNumber)
        {
            //旧表名
            string v_oldTableName = "test_note";
            //Client 服务器版本为V0301
            if (_client.SvrVersion >= ServerVer.type.V0301)
            {
                //新表名
                v_oldTableName = "test";
            }
            // The table is test_note for servers before V0301 and test from V0301 on. The lot
            // number is escaped before it goes into the SQL. Only a count read back as the exact
            // string "0" counts as unused.
            string strSql = "SELECT COUNT(*) FROM " + v_oldTableName + " WHERE batch_no='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(strBatchNumber) + "';";
            if (Sql.ParseStr(MySqlHelper.Execute(_client.SvrIP, strSql), 0, "count(*)") == "0")
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取工步文件
        /// </summary>
        /// <param name="strDir"></param>
        /// <returns></returns>
        private Step GetStepInFolder(string strDir)
        {
            // Loads and prepares the step for sending. The path must end in ".xml" in any case; a
            // path shorter than four characters throws in Substring and lands in the catch. Any
            // failure shows a message and returns null.
            try
            {
                string strFilePath = string.Empty;
                //获取文件路径
                if (strDir.Substring(strDir.Length - 4, 4).ToLower() == ".xml") //文件是.xml的文件
                {
                    strFilePath = strDir;
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.FailedGetStepNotExist, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                //加载工步文件
                Step v_Step = new XmlStep().LoadFile(strFilePath, SysConfig.sysSet.ByteCodePath);
                // XmlStep.ErrCode is added to the message to explain a failed load.
                if (v_Step == null)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.IFactory1Send25 + ":" + XmlStep.ErrCode, strFilePath), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                //获取文件名
                string fileName = Path.GetFileName(strFilePath);

                // The lot number overrides the step's SN only when it is non-blank; the employee
                // number always goes into Remark.
                if (!string.IsNullOrWhiteSpace(txtlotNumber.Text))
                {
                    v_Step.SN = txtlotNumber.Text;
                }
                // Each call writes a new counter into ML.ini, so a start that fails after this
                // point still uses up a formation number.
                string v_FormationName = GetFormationName();
                _formationName = v_FormationName;
                v_Step.TestName = v_FormationName;
                v_Step.StepFileName = fileName;
                v_Step.Remark = txtEmployeeNumber.Text;


                //是否混合上传
                if (this._node != null)
                {
                    // Whole protection is merged for devices below BTS9000, and for a NONE device
                    // type whose real type is below BTS9000.
                    if (this._node.DeviceType < DevType.type.BTS9000 || (this._node.DeviceType == DevType.type.NONE && this._node.RealDevType < DevType.type.BTS9000))
                    {
                        v_Step.MergeWholePrt(SysConfig.sysSet);
                    }
                }

                //判断备份路径
                if (!Examine_BackupPath(config.BackupSharePath))
                {
                    // Examine_BackupPath has already told the user why the path is rejected.
                    return null;
                }

                // Backups go to BackupSharePath\DevID\formation name and are named by the current
                // time. AddTimeWhenRepeat adds a time suffix when that name already exists.
                BackupParam v_BackupParam = new BackupParam();
                v_BackupParam.BackupTypee = BackupParam.BackupType.STEPFILE;

                v_BackupParam.SvrIP = _client.SvrIP;
                string v_BackupDir = string.Format(@"{0}\{1}\{2}", config.BackupSharePath, _node.DevID, v_FormationName);
                v_BackupParam.BackupDir = v_BackupDir;

                v_BackupParam.FileNameTypee = BackupParam.FileNameType.CURRTIME;
                v_BackupParam.AddTimeWhenRepeat = true;
                v_BackupParam.BackupTypee = BackupParam.BackupType.STEPFILE;
                v_BackupParam.FileTypee = BackupParam.FileType.XML;
                v_Step.BackupParam = v_BackupParam;
                return v_Step;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Common.Resource.Resource.GetStepDataException + ":" + ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(Common.Resource.Resource.GetStepDataException + ":" + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 检查备份路径
        /// </summary>
        /// <param name="strBackupPath"></param>
        /// <returns></returns>
        protected bool Examine_BackupPath(string strBackupPath)
        {
            // Rejects a blank path and a path whose directory does not exist; it creates nothing.
            if (string.IsNullOrWhiteSpace(strBackupPath))
            {
                MessageBox.Show(Common.Resource.Resource.backupTestDataDirAir, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            DirectoryInfo v_dir = new DirectoryInfo(strBackupPath);
            if (!v_dir.Exists)
            {
                MessageBox.Show(Common.Resource.Resource.backupTestDataDirNopresence + ":" + strBackupPath, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取化成名
        /// </summary>
        /// <returns></returns>
        private string GetFormationName()
        {
            //电脑号设备编号-年月日-序号
            int serialNumber = 1;
            // The name is {GetAtlName()}{DevID}-{date}-{serial}. The date is the year minus 2000
            // followed by the zero-padded month and day, six digits in all.
            string date = string.Format("{0}{1:00}{2:00}", DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day);
            string formationName = ReadIniStr(string.Format("FormationName{0}", _node.DevID), "");
            if (!string.IsNullOrWhiteSpace(formationName))
            {
                string[] formationNameArr = formationName.Split('-');
                // The last name is stored in ML.ini under FormationName{DevID}. Its serial
                // continues only when its second '-' part equals today's date: a stored serial of
                // 4 from today gives 5. A different day, or no stored name, starts at 1.
                if (formationNameArr.Length >= 3 && formationNameArr[1] == date)
                {
                    serialNumber = Convert.ToInt32(formationNameArr[2]) + 1;
                }
            }
            formationName = string.Format("{0}{1}-{2}-{3}"
                , ComputerName.GetAtlName(), _node.DevID, date, serialNumber);
            // The new name and start time are saved, so the next call on the same day continues
            // from this serial.
            WriteIni(string.Format("FormationName{0}", _node.DevID), formationName);
            WriteIni(string.Format("LastStartTime{0}", _node.DevID), DateTime.Now.ToString());
            return formationName;
        }
        /// <summary>
        /// 核对工步数
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="strFilePath"></param>
        /// <param name="strStepNum"></param>
        /// <returns></returns>
        private bool JudgeStepNum(string strFileName, string strFilePath, ref string strStepNum)
        {
            int StepNumInFileName, StepNumInStepFile;
            StepNumInFileName = StepNumInStepFile = 0;
            //获取文件名可运行的工步数
            StepNumInFileName = int.Parse(strFileName.Substring(0, strFileName.Length - 4).Split('-')[2]);

            //获取工步文件可运行的工步数
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(strFilePath);
                XmlNode v_SysConfigNode = xmlDoc.SelectSingleNode("/root/config/Step_Info");
                if (v_SysConfigNode != null)
                {
                    if (SysConfig.sysSet.HideCtrlStepID)
                    {
                        int v_NumInStepFile = 0;
                        foreach (XmlElement xe_xmlEle in v_SysConfigNode)
                        {
                            int v_StepType = int.Parse(xe_xmlEle.Attributes["Step_Type"].Value);
                            if (v_StepType != (int)StepType.type.CTRL)
                            {
                                v_NumInStepFile++;
                            }
                        }
                        StepNumInStepFile = v_NumInStepFile;
                    }
                    else
                    {
                        string v_num = v_SysConfigNode.Attributes["Num"].Value;
                        if (!string.IsNullOrWhiteSpace(v_num))
                        {
                            StepNumInStepFile = int.Parse(v_num);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Common.Resource.Resource2.OpenStepFileError, strFilePath, ex.ToString()));
                return false;
            }
            strStepNum = string.Format(Common.Resource.Resource2.stepsFileNameAndActualNumberSteps, StepNumInFileName, StepNumInStepFile - 1);
            if (StepNumInFileName == StepNumInStepFile - 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 打开条码条目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBarcodeRootDir_Click(object sender, EventArgs e)
        {
            // Opens a folder picker seeded with the current root; the text box changes only when
            // the dialog returns Ok. The new value reaches ML.ini when the form closes.
            CommonOpenFileDialog commonOpenFileDialog = new CommonOpenFileDialog();
            commonOpenFileDialog.IsFolderPicker = true;
            commonOpenFileDialog.DefaultFileName = txtBarcodeRootDir.Text;
            if (commonOpenFileDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                txtBarcodeRootDir.Text = commonOpenFileDialog.FileName;
            }
        }
        /// <summary>
        /// 显示条码根目录
        /// </summary>
        private void ShowBarcodeRootDir()
        {
            // Blank when ML.ini has no BarcodeRootDir key, which makes the later load fail with
            // the empty-directory message.
            this.txtBarcodeRootDir.Text = ReadIniStr("BarcodeRootDir", "");
        }
        /// <summary>
        /// 写条码根目录
        /// </summary>
        private void WriteBarcodeRootDir()
        {
            // Runs from FormClosing, so whatever root is in the box when the form closes is saved.
            WriteIni("BarcodeRootDir", this.txtBarcodeRootDir.Text);
        }
        /// <summary>
        /// 写ini操作函数
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        public void WriteIni(string strKey, string strValue)
        {
            // Every key lives in section BTS of ML.ini under the configuration directory, shared
            // with the formation counter.
            IniFile.Write(Common.BTS.ConfigDir() + "\\ML.ini", "BTS", strKey, strValue);
        }
        /// <summary>
        /// 读ini操作函数
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strDefault"></param>
        /// <returns></returns>
        private string ReadIniStr(string strKey, string strDefault)
        {
            // Values are read with a 1024-character buffer.
            return IniFile.Read(Common.BTS.ConfigDir() + "\\ML.ini", "BTS", strKey, strDefault, 1024);
        }
        /// <summary>
        /// 窗体已显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MBStartUpWnd_Shown(object sender, EventArgs e)
        {
            // Loading waits until the form is visible so the progress bar can show. The start
            // button stays disabled until LoadingInformation's finally block enables it again.
            try
            {
                //显示加载进度条
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                {
                    loadpbloadint.Visible = true;
                    btnMBStartUp.Enabled = false;
                });

                //启动线程加载条码数据
                _LoadingThread = new System.Threading.Thread(LoadingInformation);
                // As a background thread it does not keep the process alive after the form and
                // application close.
                _LoadingThread.IsBackground = true;
                _LoadingThread.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MBStartUpWnd_Shown Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 加载进度条卸载事件结束任务线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadProgressBar1_CustomUnload(object sender, EventArgs e)
        {
            // Aborting raises ThreadAbortException in LoadingInformation, whose catch ignores it
            // and whose finally still restores the controls.
            if (_LoadingThread != null && _LoadingThread.IsAlive)
                _LoadingThread.Abort();
        }
        /// <summary>
        /// 加载条码和工步信息
        /// </summary>
        private void LoadingInformation()
        {
            try
            {
                // The three loading steps run in order, and the first one that fails stops the
                // rest; each step shows its own error.
                Action action = () =>
                {
                    //读取条码文件信息
                    if (!GetBarCodeFileInfo()) return;

                    //显示条码文件信息
                    if (!ShowBarCodeFIleInfo()) return;

                    //获取工步文件和分选条件文件
                    GetStepFileAndSortingFile();
                };
                // BeginInvoke on the delegate runs the work asynchronously, and EndInvoke blocks
                // this thread until it finishes, rethrowing any exception it raised.
                action.EndInvoke(action.BeginInvoke(null, null));
            }
            catch (System.Threading.ThreadAbortException)
            {
                //线程被强制结束
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MB LoadingInformation Exception:" + ex.ToString());
                MessageBox.Show(ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //隐藏加载进度条,并启用mb启动按钮
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                {
                    // This always runs, so the start button is enabled even after a failed load;
                    // the click checks then catch the missing data.
                    loadpbloadint.Visible = false;
                    btnMBStartUp.Enabled = true;
                });
            }
        }
        /// <summary>
        /// 获取条码文件信息
        /// </summary>
        private bool GetBarCodeFileInfo()
        {
            // Reads only the first *.xml file in the root directory. Its name must start with '#',
            // split into exactly five '_' parts, and have a 12-character fourth part. Each problem
            // throws and is reported, returning false.
            try
            {
                LogFile.LogHit("GetBarCodeFileInfo 开始获取条码文件相关信息");
                //判断文件夹路径是否为空 为空则提示
                if (string.IsNullOrWhiteSpace(txtBarcodeRootDir.Text))
                {
                    throw new Exception(Common.Resource.Resource.AutoLoadbarcodeDirAir);
                }
                //获取文件夹下的文件
                DirectoryInfo folder = new DirectoryInfo(txtBarcodeRootDir.Text);
                //判断文件夹是否存在
                if (!folder.Exists)
                {
                    throw new Exception(Common.Resource.Resource.barcodeDirNoPresence);
                }
                //文件计数器
                int fileNumble = 0;
                // Only the top level of the directory is searched.
                FileInfo[] files = folder.GetFiles("*.xml");
                foreach (FileInfo file in files)
                {
                    fileNumble++;
                    string strFileName = file.Name;
                    // Example of a valid name: "#D1_M2_P3_123456789012_v2.xml" gives parts "#D1",
                    // "M2", "P3", "123456789012" and "v2.xml".
                    if (strFileName.Substring(0, 1) != "#")
                    {
                        throw new Exception(Common.Resource.Resource.barcodeFirstCharNo + "‘#’");
                    }
                    //根据‘_’分割条码文件名
                    string[] fileNameInfos = strFileName.Split('_');
                    //判断条码文件名格式是否正确
                    //DevNo_TypeNo_HwNo_WorkNo_BarSoftVer.xml
                    //FCS_25Q4_KM2*****_170201000001.xml
                    if (fileNameInfos.Length != 5)
                    {
                        throw new Exception(Common.Resource.Resource.barcodeNoSplit5);
                    }
                    if (fileNameInfos[3].Length != 12)
                    {
                        throw new Exception(Common.Resource.Resource.barcodeNoSplit4No12_2);
                    }
                    // The path is saved before the rest of the parsing, so ShowBarCodeFIleInfo
                    // opens this same file.
                    _barcodeFilePath = file.FullName;
                    Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                    {
                        txtBarcodeFileName.Text = strFileName;
                    });
                    //编码规则内容-设备号
                    _devNume = fileNameInfos[0];
                    //编码规则内容-型号
                    _modeNumbel = fileNameInfos[1];
                    //编码规则内容-成品料号
                    _finishedItemNumber = fileNameInfos[2];
                    //编码规则内容-条码文件号-日期
                    _barCodeFileNumbelDate = fileNameInfos[3].Substring(0, 6);
                    //编码规则内容-流水号
                    _serialNumber = fileNameInfos[3].Substring(6, 6);
                    //显示版本号
                    _versionNumber = fileNameInfos[4].ToUpper().Replace(".XML", "");
                    //只取第一个条码文件
                    break;
                }
                // The counter reaches at most 1 because of the break; zero means the directory
                // holds no XML file.
                if (fileNumble == 0)
                {
                    throw new Exception(Common.Resource.Resource.barcodedirNoxml);
                }
                LogFile.LogHit("GetBarCodeFileInfo 完成获取条码文件相关信息");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBarCodeFileInfo 获取条码文件相关信息异常:" + ex.ToString());
                MessageBox.Show(ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 显示条码文件信息
        /// </summary>
        private bool ShowBarCodeFIleInfo()
        {
            // Parses root/config in the barcode file. list gives the scan time and computer name,
            // DevTree must name exactly one distinct device, barcode gives the channel rows, and
            // BadChls lists faulty channels. A missing node throws NullReferenceException, which
            // is reported and returns false.
            try
            {
                //加载条码文件信息
                XmlDocument doc = new XmlDocument();
                // A null resolver stops the document from loading external entities or DTDs.
                doc.XmlResolver = null;
                doc.Load(_barcodeFilePath);
                //获取条码xml中的root配置
                XmlNode resultNode = doc.SelectSingleNode("root").SelectSingleNode("config");

                //列表部分
                XmlNode listDom = resultNode.SelectSingleNode("list");
                //开始时间
                string scanTime = ((XmlElement)listDom.SelectSingleNode("begintime")).GetAttribute("name").ToString();
                //电脑号
                string computerNumber = ((XmlElement)listDom.SelectSingleNode("computername")).GetAttribute("name").ToString();

                // DevTree children are reduced to distinct nDevID strings, so repeated entries for
                // one device count once.
                XmlNode DevDom = resultNode.SelectSingleNode("DevTree");
                List<string> DevNo = new List<string>();
                foreach (var childDev in DevDom.ChildNodes)
                {
                    string devno = ((XmlElement)childDev).GetAttribute("nDevID").ToString();
                    if (!DevNo.Contains(devno))
                        DevNo.Add(devno);
                }
                //判断条码内容里的设备是否大于1个
                if (DevNo.Count() > 1)
                {
                    throw new Exception(Common.Resource.Resource.barcodeContentMultipleDev);
                }
                //判断条码内容里的设备是否小于1个
                if (DevNo.Count() < 1)
                {
                    throw new Exception(Common.Resource.Resource.barcodeContentNoDev);
                }

                //通道部分
                XmlNode barcodeDom = resultNode.SelectSingleNode("barcode");
                // Each barcode child keeps its attributes as raw strings; bCheck is read as the
                // validity text.
                List<Chl_Barcdoe> barcodeResults = new List<Chl_Barcdoe>();
                foreach (XmlElement barcodeDevChild in barcodeDom.ChildNodes)
                {
                    Chl_Barcdoe result = new Chl_Barcdoe();
                    //设备号
                    result.DevNumbel = barcodeDevChild.GetAttribute("nDevID").ToString();
                    //单元号
                    result.Unit = barcodeDevChild.GetAttribute("Unitid").ToString();
                    //通道号
                    result.chl = barcodeDevChild.GetAttribute("Chlid").ToString();
                    //通道有效性
                    result.ChannelValidity = barcodeDevChild.GetAttribute("bCheck").ToString();
                    //电池条码
                    result.Barcode = barcodeDevChild.GetAttribute("Barcode").ToString();
                    barcodeResults.Add(result);
                }

                // BadChls entries carry only device, unit and channel, and mark channels that must
                // not be used.
                XmlNode barcodeDom2 = resultNode.SelectSingleNode("BadChls");
                List<Chl_Barcdoe> barcodeResults2 = new List<Chl_Barcdoe>();
                foreach (XmlElement barcodeDevChild in barcodeDom2.ChildNodes)
                {
                    Chl_Barcdoe result = new Chl_Barcdoe();
                    //设备号
                    result.DevNumbel = barcodeDevChild.GetAttribute("nDevID").ToString();
                    //单元号
                    result.Unit = barcodeDevChild.GetAttribute("Unitid").ToString();
                    //通道号
                    result.chl = barcodeDevChild.GetAttribute("Chlid").ToString();

                    barcodeResults2.Add(result);
                }

                // The list is cleared only after the whole file has parsed, so an earlier failure
                // leaves the previous rows in place.
                _listBarCodeContent.Clear();
                foreach (var item in barcodeResults)
                {
                    BarCodeContent barCode = new BarCodeContent();
                    //计算机号
                    barCode.ComputerNumber = computerNumber;
                    //设备号
                    barCode.DevNumbel = item.DevNumbel;
                    //单元号
                    barCode.Unit = item.Unit;
                    //通道号
                    barCode.chl = item.chl;
                    //电池条码
                    barCode.Barcode = item.Barcode;
                    //扫描时间
                    barCode.ScanTime = scanTime;
                    // A row is valid only when bCheck converts to 1 and no BadChls entry has the
                    // same device, unit and channel as ints. For example, bCheck "1" with BadChls
                    // entry 3/1/2 makes the 3/1/2 row invalid.
                    if (Convert.ToInt32(item.ChannelValidity) == 1)
                    {
                        if (barcodeResults2.Where(f => Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(item.DevNumbel) && Convert.ToInt32(f.Unit) == Convert.ToInt32(item.Unit) && Convert.ToInt32(f.chl) == Convert.ToInt32(item.chl)).Count() > 0)
                        {
                            //通道有效性
                            barCode.ChannelValidity = false;
                        }
                        else
                        {
                            //通道有效性
                            barCode.ChannelValidity = true;
                        }
                    }
                    else
                    {
                        //通道有效性
                        barCode.ChannelValidity = false;
                    }
                    _listBarCodeContent.Add(barCode);
                }
                // Setting RowCount on the virtual grid makes it request cell values through
                // dataGridViewBarcode_CellValueNeeded.
                Action showInfo = () =>
                {
                    //显示条码数据到表格里
                    dataGridViewBarcode.RowCount = _listBarCodeContent.Count;
                    //强制重绘
                    dataGridViewBarcode.Invalidate();
                };
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, showInfo);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ShowBarCodeFIleInfo Exception:" + ex.ToString());
                MessageBox.Show(ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 获取工步文件和分选条件文件
        /// </summary>
        private bool GetStepFileAndSortingFile()
        {
            // Resolves the step and sorting file paths, shows them, and parses the sorting CSV
            // into _listSortingContent. Any failure is logged, shown and returns false.
            try
            {
                //工步文件目录
                string strStepFileDir = "";
                //分选文件目录
                string strSortingFileDir = "";
                // Every failure while resolving the paths is wrapped with the BurninIn error
                // prefix.
                try
                {
                    // A DebugTest.ini next to the executable takes the paths from its MB section
                    // instead of calling BurninIn.
                    string debugFilePath = System.Windows.Forms.Application.StartupPath + "\\DebugTest.ini";
                    if (File.Exists(debugFilePath))
                    {
                        strStepFileDir = IniFile.Read(debugFilePath, "MB", "strStepFileDir", "", 1024);
                        strSortingFileDir = IniFile.Read(debugFilePath, "MB", "strSortingFileDir", "", 1024);
                    }
                    else
                    {
                        BurninIn burn = new BurninIn();
                        LogFile.LogHit(string.Format("BurninIn GetPath({0}, {1})", _modeNumbel,_finishedItemNumber));
                        string ret = burn.GetPath(_modeNumbel, _finishedItemNumber, out strStepFileDir, out strSortingFileDir);
                        // A result that does not begin with "OK", including one shorter than two
                        // characters, counts as failure, and the text is shown.
                        if (ret.Length < 2 || ret.Substring(0, 2) != "OK")
                        {
                            throw new Exception(Common.Resource.Resource.BurninInException + ":" + ret);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(Common.Resource.Resource.BurninInException2 + ":" + ex.Message);
                }
                // Both paths are required even though the sorting file is the only one opened
                // here.
                if (string.IsNullOrWhiteSpace(strStepFileDir))
                {
                    throw new Exception(Common.Resource.Resource.BurninInGetStepFileDirAir);
                }
                if (string.IsNullOrWhiteSpace(strSortingFileDir))
                {
                    throw new Exception(Common.Resource.Resource.BurninInGetSortingFileDirAir);
                }
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                {
                    //显示工步文件(来源和名称)
                    txtstepFileDir.Text = strStepFileDir;
                    // The name is the text after the last backslash; a path without one is shown
                    // whole.
                    txtstepFileName.Text = strStepFileDir.Substring(strStepFileDir.LastIndexOf("\\") + 1);
                    //显示分选条件文件(来源和名称)
                    txtSortingFileDir.Text = strSortingFileDir;
                    txtSortingFileName.Text = strSortingFileDir.Substring(strSortingFileDir.LastIndexOf("\\") + 1);
                });            
                //检查分选文件
                CsvStreamReader sortingFile = new CsvStreamReader(strSortingFileDir);
                // The CSV needs at least one row and at least seven columns.
                if (sortingFile.RowCount < 1)
                {
                    throw new Exception(Common.Resource.Resource.sortingContentColNo1);
                }
                if (sortingFile.ColCount < 7)
                {
                    throw new Exception(Common.Resource.Resource.sortingContentrowNo7);
                }
                // Cleared only after the file opened and passed its size checks.
                _listSortingContent.Clear();
                //上限值解析,无效时取888888
                Func<String, double> MainFunc = (str) =>
                {
                    // Upper limits default to 888888 when a cell is not a number, e.g. an empty
                    // capacity-max cell.
                    double outD = 0;
                    if (double.TryParse(str, out outD)) return outD;
                    return 888888;
                };
                //下限值解析,无效时取-1
                Func<String, double> PostFunc = (str) =>
                {
                    // Lower limits default to -1 when a cell is not a number.
                    double outD = 0;
                    if (double.TryParse(str, out outD)) return outD;
                    return -1;
                };

                // Row 1 is the header, and the indexes are 1-based. Columns 1 to 7 hold the step
                // number and then max/min pairs for capacity, voltage and time. A non-numeric step
                // number throws and ends the load.
                for (int i = 2; i <= sortingFile.RowCount; i++)
                {
                    SortingContent v_sorting = new SortingContent();
                    v_sorting.StepNumbel = Convert.ToInt32(sortingFile[i, 1]);
                    v_sorting.CapMax_mAh = MainFunc(sortingFile[i, 2]);
                    v_sorting.CapMin_mAh = PostFunc(sortingFile[i, 3]);
                    v_sorting.VolMax_V = MainFunc(sortingFile[i, 4]);
                    v_sorting.VolMin_V = PostFunc(sortingFile[i, 5]);
                    v_sorting.TimeMax_min = MainFunc(sortingFile[i, 6]);
                    v_sorting.TimeMin_min = PostFunc(sortingFile[i, 7]);
                    //显示分选条件
                    _listSortingContent.Add(v_sorting);
                }
                // Resizing the virtual grid makes it ask for values through
                // dataGridViewSortingConditions_CellValueNeeded.
                Action showInfo = () =>
                {
                    //显示分选条件数据到表格里
                    this.dataGridViewSortingConditions.RowCount = this._listSortingContent.Count;
                    //强制重绘
                    this.dataGridViewSortingConditions.Invalidate();
                };
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, showInfo);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetStepFileAndSortingFile Exception:" + ex.ToString());
                MessageBox.Show("GetStepFileAndSortingFile Exception:" + ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MBStartUpWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            //写入条码根目录
            WriteBarcodeRootDir();
        }
        /// <summary>
        /// 获取分选条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewSortingConditions_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The grid can ask for rows beyond the list while it is being rebuilt, so those
                // requests and header cells are ignored. The blank fill column gets no value.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _listSortingContent.Count) { return; }
                SortingContent result = _listSortingContent[e.RowIndex];
                //工步
                if (e.ColumnIndex == colStepNumber.Index) { e.Value = result.StepNumbel; }
                //容量Max(mAh)
                else if (e.ColumnIndex == colCapacityMax.Index) { e.Value = result.CapMax_mAh; }
                //容量Min(mAh)
                else if (e.ColumnIndex == colCapacityMin.Index) { e.Value = result.CapMin_mAh; }
                //电压Max(V)
                else if (e.ColumnIndex == colVolMax.Index) { e.Value = result.VolMax_V; }
                //电压Min(V)
                else if (e.ColumnIndex == colVolMin.Index) { e.Value = result.VolMin_V; }
                //时间Max(min)
                else if (e.ColumnIndex == colTimeMax.Index) { e.Value = result.TimeMax_min; }
                //时间Min(min)
                else if (e.ColumnIndex == colTimeMin.Index) { e.Value = result.TimeMin_min; }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewSortingConditions_CellValueNeeded Exception" + ex.ToString());
            }
        }
        /// <summary>
        /// 获取条码值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBarcode_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Same guard as the sorting grid. The serial number comes from the row index plus
                // one, and validity is shown with the localized effective and invalid words.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _listBarCodeContent.Count) { return; }
                BarCodeContent result = _listBarCodeContent[e.RowIndex];
                //序号
                if (e.ColumnIndex == colSerialNumber.Index) { e.Value = e.RowIndex + 1; }
                //电脑号
                else if (e.ColumnIndex == colComputerNumber.Index) { e.Value = result.ComputerNumber; }
                //设备号
                else if (e.ColumnIndex == colDevNumbel.Index) { e.Value = result.DevNumbel; }
                //单元号
                else if (e.ColumnIndex == colUnit.Index) { e.Value = result.Unit; }
                //通道号
                else if (e.ColumnIndex == colchl.Index) { e.Value = result.chl; }
                //电池条码
                else if (e.ColumnIndex == colBarcode.Index) { e.Value = result.Barcode; }
                //通道有效性
                else if (e.ColumnIndex == colChannelValidity.Index) { e.Value = result.ChannelValidity ? Common.Resource.Resource.effective : Common.Resource.Resource.invalid; }
                //扫描时间
                else if (e.ColumnIndex == colScanTime.Index) { e.Value = result.ScanTime; }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewBarcode_CellValueNeeded Exception" + ex.ToString());
            }
        }
    }
}
