/*
 * Lets an operator pick a root folder and start one layer (1 to 4) of the current device, turning
 * the chosen layer into a StartEvent raised through StartByFloor. SetPath derives each layer
 * folder as root\<GetMacID result>\<layer>. OnStartClick reads info.txt from that folder, loads
 * and checks the step file, protection flow and barcodes, and builds a test name from a counter in
 * StartFloor.ini. It then either raises StartByFloor at once or, when the blockage/leak checkbox
 * is ticked, runs the fixture's blockage window, then its leak-rate window, and raises the event
 * from the last callback. The fields nFloor, fix, e, listChl, strFlowType and FormationName are
 * set in OnStartClick and read later by those callbacks. DevTypee, DevID, SysConfig, Client and
 * MiniCellWnd must be set before the form loads, because Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Steps;

namespace BTS
{
    /// <summary>
    /// 按层启动
    /// </summary>
    public partial class StartFloor : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public StartFloor()
        {
            // InitializeComponent has to run first, because RefreshLanguage writes Text on
            // controls that only exist after it.
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            // Replaces the designer's literal captions with resource strings, and appends a colon
            // to each label.
            this.Text = Common.Resource.Resource.startFloor;
            lblTime.Text = Common.Resource.Resource.fileUpdateTime+":";
            lblMin.Text = Common.Resource.Resource.minute;
            lblStartPath.Text = Common.Resource.Resource.startPath+":";
            btnSelectPath.Text = Common.Resource.Resource.browse;
            lblStart4.Text = Common.Resource.Resource.startPath4+":";
            lblStart3.Text = Common.Resource.Resource.startPath3 + ":";
            lblStart2.Text = Common.Resource.Resource.startPath2 + ":";
            lblStart1.Text = Common.Resource.Resource.startPath1 + ":";
            btnStart4.Text = Common.Resource.Resource.startLayer4;
            btnStart3.Text = Common.Resource.Resource.startLayer3;
            btnStart2.Text = Common.Resource.Resource.startLayer2;
            btnStart1.Text = Common.Resource.Resource.startLayer1;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        /// <summary>
        /// 备用设备类型
        /// </summary>
        private Common.DevType.type _devType = Common.DevType.type.none;

        /// <summary>
        /// 备用设备类型
        /// </summary>
        public Common.DevType.type DevTypee
        {
            // The device type is compared by its ordering in OnStartClick (below stepExtDev, below
            // noWholePrtDev) and is cast to byte to build the device UID.
            get { return _devType; }
            set { _devType = value; }
        }

        /// <summary>
        /// 备用设备ID
        /// </summary>
        private UInt16 _devID = 0;

        /// <summary>
        /// 备用设备ID
        /// </summary>
        public UInt16 DevID
        {
            // Used as a 1-based device number in the fixture index math, so device 1 maps to the
            // first block of fixtures.
            get { return _devID; }
            set { _devID = value; }
        }

        /// <summary>
        /// 当前量程
        /// </summary>
        private float _currRange = 3000;

        /// <summary>
        /// 当前量程
        /// </summary>
        public float CurrRange
        {
            get { return _currRange; }
            set { _currRange = value; }
        }

        /// <summary>
        /// 系统配置信息
        /// </summary>
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();

        /// <summary>
        /// 系统配置信息
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// 通讯模块实例
        /// </summary>
        private Network.Client _client = null;

        /// <summary>
        /// 通讯模块实例
        /// </summary>
        public Network.Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// 是否允许更改路径
        /// </summary>
        bool _enableChgPath = true;

        /// <summary>
        /// Read only in Load to enable the browse button, so a change made after the form has
        /// loaded has no effect.
        /// </summary>
        public bool EnableChgPath
        {
            get { return _enableChgPath; }
            set { _enableChgPath = value; }
        }

        /// <summary>
        /// When this is null, Load hides the blockage/leak checkbox and BtnIsEnabled leaves every
        /// layer button enabled.
        /// </summary>
        public MiniCell352.MiniCell MiniCellWnd { get; set; }

        /// <summary>
        /// Holds the fixture status for the layer being started; BtnIsEnabled also overwrites it
        /// while it scans. TestLeakRate and StartformFloor rely on the value OnStartClick left
        /// here.
        /// </summary>
        private AutoLine.FixtureStatus fix;
        private string FormationName;
        private string DefaultFormPath;

        private void StartFloor_Load(object sender, EventArgs e)
        {
            // Restores the root folder saved under the BTSAuto key "FloorStart". On first use the
            // value is empty, SetPath returns early, and all path boxes stay blank.
            SetPath(Common.BTSAuto.Read("FloorStart", string.Empty, 1024));
            // Shows the barcode validity time from system settings, next to the minutes label.
            txtTime.Text = _sysConfig.sysSet.BarcodeValidTime.ToString();
            btnSelectPath.Enabled = EnableChgPath;
            // Hides the blockage/leak option unless a MiniCell window exists and the start mode is
            // one of the listed auto modes or auto-project families.
            if (MiniCellWnd == null || (SysConfig.sysSet.StartModee != Common.SystemSet.StartMode.C352AutoMode) &&  SysConfig.sysSet.StartModee != Common.SystemSet.StartMode.L352AutoMode && SysConfig.sysSet.StartModee != Common.SystemSet.StartMode.QHAutoMode && SysConfig.sysSet.StartModee != Common.SystemSet.StartMode.QHAutoMode740 && !Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee) && !Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) && !Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)) {
                ckbIsTestBuLr.Visible = false;
            }
            // A four-layer device type hides the option even in the auto modes.
            if(_devType == Common.DevType.type.fourLayer)
            {
                ckbIsTestBuLr.Visible = false;

            }
            BtnIsEnabled();
        }
 /// <summary>
        /// 判断按层按钮是否可用
        /// </summary>
        private void BtnIsEnabled()
        {
            try
            {
                // Buttons are only checked for C352AutoMode or the QH, L52 and C2 auto-project
                // families, and only when a MiniCell window is available.
                if ((MiniCellWnd!=null) && (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.C352AutoMode || Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee) || Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) || Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)))
                {
                    for (int i = 0; i < 4; i++)
                    {
                        int nFloor = i + 1;
                        // Each device owns FixCountEachDev consecutive fixtures. For example, with
                        // _devID = 2, FixCountEachDev = 4 and layer 3, nIndex = 1*4 + 3 = 7, which
                        // reads ListFixStatus[6].
                        int nIndex = ((_devID - 1) * MiniCellWnd.AutoLinee.Config.FixCountEachDev) + nFloor;
                        fix = MiniCellWnd.AutoLinee.ListFixStatus[nIndex - 1];
                        // Only fixtures in Off mode disable their button. Nothing here re-enables
                        // a button, so all others keep the designer's enabled state.
                        if (fix.Modee == AutoLine.DevMode.Off)
                        {
                            if (nFloor == 1)
                            {
                                btnStart1.Enabled = false;
                            }
                            else if (nFloor == 2)
                            {
                                btnStart2.Enabled = false;
                            }
                            else if (nFloor == 3)
                            {
                                btnStart3.Enabled = false;
                            }
                            else if (nFloor == 4)
                            {
                                btnStart4.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception such as an out-of-range fixture index is only logged; buttons
                // processed before it stay disabled and the rest stay enabled.
                Common.LogFile.LogErr("按层启动按钮是否禁用异常：" + ex.Message);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbFilePath = new FolderBrowserDialog();
            if (fbFilePath.ShowDialog() == DialogResult.OK)
            {
                // Updates the path boxes first, then saves the root so the next Load restores it.
                SetPath(fbFilePath.SelectedPath);
                Common.BTSAuto.Write("FloorStart", fbFilePath.SelectedPath);
            }
        }

        private void SetPath(string strPath)
        {
            if (string.IsNullOrWhiteSpace(strPath))
            {
                return;
            }
            txtStartPath.Text = strPath;

            // For example, root "D:\Start" with GetMacID returning M makes txtPath3
            // "D:\Start\M\3".
            string curDevPath = strPath + "\\" + Common.ComputerName.GetMacID(_devID, true);
            txtPath1.Text = curDevPath + "\\1";
            txtPath2.Text = curDevPath + "\\2";
            txtPath3.Text = curDevPath + "\\3";
            txtPath4.Text = curDevPath + "\\4";
        }

        private void btnStart4_Click(object sender, EventArgs e)
        {
            OnStartClick(4);
        }

        private void btnStart3_Click(object sender, EventArgs e)
        {
            OnStartClick(3);
        }

        private void btnStart2_Click(object sender, EventArgs e)
        {
            OnStartClick(2);
        }

        private void btnStart1_Click(object sender, EventArgs e)
        {
            OnStartClick(1);
        }
        /// <summary>
        /// 启动层
        /// </summary>
        private int nFloor = 1;
        /// <summary>
        /// 启动
        /// </summary>
        private void OnStartClick(int startFloor)
        {
            // Only the root box is checked; the layer paths are always derived from it in SetPath.
            if(string.IsNullOrWhiteSpace(txtStartPath.Text))
            {
                MessageBox.Show(Common.Resource.Resource.startPathEmpty);
                return;
            }
            // Kept in a field because ReadINIStartFloor, the barcode filter and the fixture lookup
            // in the blockage path all read it.
            nFloor = startFloor;
            string strPath = "";
            if (nFloor == 1)
            {
                strPath = txtPath1.Text;
            }
            else if (nFloor == 2)
            {
                strPath = txtPath2.Text;
            }
            else if (nFloor == 3)
            {
                strPath = txtPath3.Text;
            }
            else if (nFloor == 4)
            {
                strPath = txtPath4.Text;
            }
            else
            {
                // Cannot be reached from the four buttons, which pass only 1 to 4.
                throw new Exception(string.Format("{0}:{1}", Common.Resource.Resource.startLayerErr, nFloor));
            }

            // The operator confirms before any files are read, so a missing file is reported only
            // after the answer is Yes.
            if(MessageBox.Show(Common.Resource.Resource.queryStart,Common.Resource.Resource.ask,
                MessageBoxButtons.YesNo)!=DialogResult.Yes)
            {
                return;
            }

            string strInfoFile = strPath + "\\info.txt";
            if(!System.IO.File.Exists(strInfoFile))
            {
                MessageBox.Show(Common.Resource.Resource.InfoFileNotExist);
                return;
            }

            // info.txt is read with the system default encoding. Line one is the test mode ("R"
            // marks a retest) and line two is the step file name, relative to the layer folder. If
            // line two is missing, the built path ends in a backslash, File.Exists returns false
            // and the step-file message is shown.
            System.IO.StreamReader srInfo = new System.IO.StreamReader(strInfoFile,Encoding.Default);
            string strTestMode = srInfo.ReadLine();
            string strStepFile = srInfo.ReadLine();
            string strStepFilePath = strPath + "\\" + strStepFile;

            if (!System.IO.File.Exists(strStepFilePath))
            {
                MessageBox.Show(Common.Resource.Resource.stepFileNotExist);
                return;
            }

            //解析工步文件
            Common.Step step = new Common.XmlStep().LoadFile(strStepFilePath, _sysConfig.sysSet.ByteCodePath);
            // A null result means parsing failed, and the static XmlStep.ErrCode carries the
            // reason shown to the user.
            if(step==null)
            {
                MessageBox.Show(Common.Resource.Resource.loadStepFileFailed + ":" + Common.XmlStep.ErrCode);
                return;
            }

            //判断工步总数是否大于255
            if (step.ListStep.Count > 255 && _devType < Common.DevType.type.stepExtDev)
            {
                MessageBox.Show(Common.Resource.Resource.stepCount255);
                return;
            }

            //判断是否包含所启动的流程
            Common.StepAtlPrt prtApply;
            Common.StepAtlPrt prtAll;
            string strErr;
            // The protection file is keyed by a UID built from the device type and ID, so each
            // device can have its own apply-list.
            UInt32 curDevID = Common.ValueValidate.MakeDevUid((byte)_devType, _devID);
            if (!Common.XmlProtect.LoadAtlPrt(_sysConfig.AtlPrtApplyToAll, curDevID.ToString(),
                out prtAll, out prtApply, out strErr, false))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.loadAtlPrtFailed,Common.XmlProtect.ErrCode));
                return;
            }
            // The flow type is the first two characters of the step file name; for example,
            // "IC_x.xml" gives "IC". The name must therefore have at least two characters.
            strFlowType = strStepFile.Substring(0, 2);
            Common.StepAtlPrt curPtr;
            // prtAll is checked first, so a flow listed in both sets uses the apply-to-all
            // protection.
            if (prtAll.ListFlow.Contains(strFlowType))
            {
                curPtr = prtAll;
            }
            else if (prtApply.ListFlow.Contains(strFlowType))
            {
                curPtr = prtApply;
            }
            else
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.doNotFaindFlowType, strFlowType));
                return;
            }

            //判断是否复测
            if(strTestMode=="R")
            {
                // Any mode other than "R" leaves IsRetest at whatever the loader set.
                step.IsRetest = true;
            }            

            //设置工步文件名
            step.StepFileName = strStepFile;

            //测试名称
            step.TestName = ReadINIStartFloor(true);

            //读取条码
            List<Common.BarcodeDefine> listBarcode = new List<Common.BarcodeDefine>();
            try
            {
                // Loads every barcode under the layer folder, then keeps only the entries whose
                // UnitID equals the started layer. Load errors and an empty result both abort with
                // a message.
                List<Common.BarcodeDefine> listAll = Common.BarcodeFile.LoadBarcode(_sysConfig.sysSet.BarcodeFileTypee, strPath, "CellNameTable", (int)_sysConfig.sysSet.BarcodeCountEachUnit, false);
                foreach(var curBarcode in listAll)
                {
                    if(curBarcode.UnitID==nFloor)
                    {
                        listBarcode.Add(curBarcode);
                    }
                }
                if(listBarcode.Count==0)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource.barcodeEmpty));
                    return;
                }
            }
            catch(Exception eee)
            {
                MessageBox.Show(string.Format("{0}{1}", Common.Resource.Resource.loadBarcodeFileFailed,eee.Message));
                return;
            }

            //开始启动
            e = new StartEvent();
            // Global protection is reloaded from storage on every start rather than cached.
            step.GlobalPrt = Common.SysGlobalPrt.Load();
            e.Stepp = step;
            e.ListBarcode = listBarcode;
            e.Client = Client;
            e.DevTypee = _devType;
            e.DevID = _devID;     
            // Protection is merged in this order: whole-device settings (only for types ordered
            // below noWholePrtDev), then the step file's own AtlPrt if present, then the flow
            // protection chosen above.
            if(_devType<Common.DevType.type.noWholePrtDev)
            {
                step.MergeWholePrt(SysConfig.sysSet);
            }    
            if(step.AtlPrt!=null)
            {
                step.MergeAtlPrt(step.AtlPrt.Atl, _sysConfig.sysSet, 0);
            }
            step.MergeAtlPrt(curPtr.Atl, _sysConfig.sysSet, 0);

            // CheckZwjVer lists each step index and limit type the device cannot run. Any entry
            // blocks the start and shows the combined message.
            Common.Device ddd = _client.LookForDev(_devType, _devID);
            List<Tuple<int, Common.StepType.type, Common.SysStepLimit.type>> listZwjVer = step.CheckZwjVer(ddd);


            if (listZwjVer.Count > 0)
            {
                MessageBox.Show(step.GetCheckZwjVerStr(listZwjVer, _client.AllowZwjFunc), Common.Resource.Resource.error);
                return;
            }
            // Blockage path: hands the test name and the layer's channels to the fixture's
            // blockage window, subscribes TestLeakRate as its completion step, and starts it.
            // StartByFloor is raised only at the end of the chain.
            if (ckbIsTestBuLr.Checked==true)
            {
                int nIndex = ((_devID - 1) * MiniCellWnd.AutoLinee.Config.FixCountEachDev) + nFloor;
                fix = MiniCellWnd.AutoLinee.ListFixStatus[nIndex - 1];
                this.FormationName = step.TestName;
                this.DefaultFormPath = SysConfig.sysSet.DefaultFormPath;
                // The channels are looked up by device type, ID and layer number; the layer is
                // narrowed to a byte.
                listChl = this.Client.LookForChls(_devType, _devID, (byte)nFloor);
                fix.BlockUpWnd.FormationName = this.FormationName;
                fix.BlockUpWnd.listChl = listChl;
                fix.BlockUpWnd.layerTestBlockUpEvent += TestLeakRate;
                fix.BlockUpWnd.curClient = Client;
                fix.BlockUpWnd.Start();
            }
            else
            {
                StartByFloor?.Invoke(this, e);
            }
            // The form closes in both branches. The fixture windows still hold delegates to this
            // instance, so the deferred chain keeps working after closing.
            this.Close();
        }

        /// <summary>
        /// 启动按层测堵漏
        /// </summary>
        private void TestLeakRate()
        {
            // Unsubscribing before the next stage means a later blockage completion on the same
            // fixture will not re-run this form's chain.
            fix.BlockUpWnd.layerTestBlockUpEvent -= TestLeakRate;
            fix.LeakRateWnd.FormationName = this.FormationName;
            fix.LeakRateWnd.listChl = listChl;
            fix.LeakRateWnd.layerTestLeakRateEvent += StartformFloor;
            fix.LeakRateWnd.curClient = Client;
            fix.LeakRateWnd.Start();
        }
        /// <summary>
        /// 启动按层测试
        /// </summary>
        private void StartformFloor()
        {
            // Last stage of the chain: unsubscribes, then raises StartByFloor with the StartEvent
            // prepared in OnStartClick.
            fix.LeakRateWnd.layerTestLeakRateEvent -= StartformFloor;
            StartByFloor?.Invoke(this, e);
        }
        /// <summary>
        /// 按层启动的文件
        /// </summary>
        private void WriteIni(string strKey, string strValue)
        {
            try
            {
                // Writes to StartFloor.ini in the config directory, section StartFloor. Write
                // failures are logged and not passed to the caller.
                Common.IniFile.Write(Common.BTS.ConfigDir() + "\\StartFloor.ini", "StartFloor", strKey, strValue);
            }
            catch (Exception eee)
            {
                Common.LogFile.LogErr(eee.ToString());
            }
        }
        private string ReadIniStr(string strKey, string strDefault)
        {
            
            // Values longer than the 1024-character read buffer cannot be returned in full.
            return Common.IniFile.Read(Common.BTS.ConfigDir() + "\\StartFloor.ini", "StartFloor", strKey, strDefault, 1024);
        }
        /// <summary>
        /// 流程类型
        /// </summary>
        private string strFlowType = "IC";
        /// <summary>
        /// 按层测试名称
        /// </summary>
        private string ReadINIStartFloor(bool bIncremen)
        {
            // The test name is Flow-AtlDevID-yyMMdd-layer-sequence, stored under the layer number
            // as key. For example, a stored "IC-A-<today>-2-5" read for layer 2 with flow IC
            // becomes "IC-A-<today>-2-6" and is written back.
            string strDate = DateTime.Now.ToString("yyMMdd");
            string strKey = nFloor.ToString();
            string strValue = ReadIniStr(strKey, string.Empty);
            if(string.IsNullOrWhiteSpace(strValue))
            {
                return AgainINIValue(strKey, strDate);
            }
            string[] astrValue = strValue.Split('-');
            
            // A stored value with other than five dash-separated parts, or one whose flow, device,
            // date or layer differs, restarts the sequence at 1. A new day or a new flow therefore
            // always resets the counter.
            if(astrValue.Length!=5)
            {
                return AgainINIValue(strKey, strDate);
            }
            if(astrValue[0]!=strFlowType)
            {
                return AgainINIValue(strKey, strDate);
            }
            if (astrValue[1] != Common.ComputerName.GetAtlDevID(_devID, true))
            {
                return AgainINIValue(strKey, strDate);
            }
            if (astrValue[2] != strDate)
            {
                return AgainINIValue(strKey, strDate);
            }
            if (astrValue[3] != nFloor.ToString())
            {
                return AgainINIValue(strKey, strDate);
            }
            int nValue = 0;
            if (int.TryParse(astrValue[4], out nValue))
            {
                // With bIncremen false the stored value is rewritten unchanged; OnStartClick
                // always passes true.
                if (bIncremen)
                {
                    nValue++;
                }
                string strNewValue = string.Format("{0}-{1}-{2}-{3}-{4}", strFlowType, Common.ComputerName.GetAtlDevID(_devID, true), strDate, nFloor, nValue.ToString());
                WriteIni(strKey, strNewValue);
                return strNewValue;
            }
            return AgainINIValue(strKey, strDate);
        }

        private string AgainINIValue(string strKey, string strDate)
        {
            // Writes and returns the name with sequence 1, so the next start in the same day, flow
            // and layer gets 2.
            string strNewValue = string.Format("{0}-{1}-{2}-{3}-{4}", strFlowType, Common.ComputerName.GetAtlDevID(_devID, true), strDate, nFloor, "1");
            WriteIni(strKey, strNewValue);
            return strNewValue;
        }
        /// <summary>
        /// Raised once per confirmed start, either directly or from the last leak-rate callback,
        /// with this form as sender and the prepared StartEvent.
        /// </summary>
        public event EventHandler StartByFloor = null;
        /// <summary>
        /// Kept as a field so the deferred callbacks raise the same StartEvent built in
        /// OnStartClick.
        /// </summary>
        StartEvent e;
        List<Common.Channel> listChl;
    }
    
}
