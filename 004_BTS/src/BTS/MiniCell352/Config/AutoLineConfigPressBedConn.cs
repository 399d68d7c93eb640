/*
 * Moves one page of auto-line settings between the shared _sysConfig object and its WinForms
 * controls. SetConfig translates the labels, shows or hides panels for the current start mode,
 * then fills the controls from the config. GetConfig writes the control values back, and OnApply
 * checks the two calibration IP boxes first. When a value can't be parsed, an IP falls back to a
 * fixed address and a port becomes 0. SetConfig then turns a stored port of 0 into a fixed
 * default, so a blank port comes back as that default. SetConfig keeps _loading true while it
 * writes the controls and clears it afterward, even when a step throws and is logged.
 */
using System;
using System.Windows.Forms;
using Common;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// Settings page built on AutoLineConfigForm, whose _sysConfig, _sysConfigParam, _loading and
    /// InitHideAutomaticLayout it uses.
    /// </summary>
    public class AutoLineConfigPressBedConn : AutoLineConfigForm
    {
        /// <summary>
        /// Container created in InitializeComponent that owns toolTip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPnlRENRIRANegaPressCali;
        private System.Windows.Forms.CheckBox chkUseRENRIRAPressCali;
        private System.Windows.Forms.Label lblIPAddrRENRIRAPress1;
        private System.Windows.Forms.Label lblIPAddrRENRIRAPress2;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPnlDevSetting;
        private System.Windows.Forms.CheckBox chkUseDevOfflineAlarm;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPnlPLCSetting;
        private System.Windows.Forms.Label lblPLCPort;
        private System.Windows.Forms.Label lblPLCIP;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipPLC;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddressControl1;
        private CommonCtrl.LimitTextBox limitTextBox1;
        private CommonCtrl.LimitTextBox txtPLCPort;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPnlWCSSetting;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddressControl2;
        private CommonCtrl.LimitTextBox limitTextBox2;
        private System.Windows.Forms.Label lblWCSPort;
        private System.Windows.Forms.Label lblWCSIP;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipWCS;
        private CommonCtrl.LimitTextBox txtWCSPort;
        /// <summary>
        /// The two calibration address boxes are plain ASCII text boxes, not IP controls, so their
        /// text is checked with IPAddress.TryParse in OnApply and GetConfig.
        /// </summary>
        private CommonCtrl.LimitTextBox ipAddrPressCali2;
        private CommonCtrl.LimitTextBox ipAddrPressCali1;
        private CommonCtrl.LimitTextBox textCodeScannerPot;
        private CommonCtrl.IPAddressCtrl.IPAddressControl IPCodeScanner;
        private System.Windows.Forms.Label lblCodeScannerIP;
        private System.Windows.Forms.Label lblCodeScannerPort;
        /// <summary>
        /// Number of repeat scans after a failed scan; the designer limits it to 0..50.
        /// </summary>
        private CommonCtrl.LimitTextBox TextScanCount;
        private System.Windows.Forms.Label lblScanCount;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPnlCodeScannerSetting;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        /// <summary>
        /// Free-text WCS service address, stored as typed with no format check.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label6;

        public AutoLineConfigPressBedConn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning false blocks the apply. Only the calibration addresses are checked, and only
        /// when calibration is enabled. For example, with the box checked, left "abc" shows the
        /// Left+IPAddress+error message and returns false.
        /// </summary>
        public override bool OnApply()
        {
            if (!chkUseRENRIRAPressCali.Checked)
            {
                return true;
            }
            System.Net.IPAddress sIpAddr;
            if (!System.Net.IPAddress.TryParse(ipAddrPressCali1.Text, out sIpAddr))
            {
                MessageBox.Show(Common.Resource.Resource.Left +
                    Common.Resource.Resource.IPAddress + Common.Resource.Resource.error);
                return false;
            }
            // Checked only after the left address passes, so at most one message box appears per
            // call.
            if (!System.Net.IPAddress.TryParse(ipAddrPressCali2.Text, out sIpAddr))
            {
                MessageBox.Show(Common.Resource.Resource.Right +
                    Common.Resource.Resource.IPAddress + Common.Resource.Resource.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes every field no matter what OnApply returned. On an exception, the fields assigned
        /// before the failure keep their new values, and the error is only logged.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                int port = 0;

                #region JSH负校准工装设置
                //USE
                _sysConfig.RenriraPressCaliUsed = chkUseRENRIRAPressCali.Checked;
                //IP
                System.Net.IPAddress sIpAddr;
                // Stores the text exactly as typed, not the parsed address. Invalid text becomes
                // loopback even when calibration is disabled.
                if (!System.Net.IPAddress.TryParse(ipAddrPressCali1.Text, out sIpAddr))
                {
                    _sysConfig.RenriraPressCaliIpA = "127.0.0.1";
                }
                else
                {
                    _sysConfig.RenriraPressCaliIpA = ipAddrPressCali1.Text;
                }
                if (!System.Net.IPAddress.TryParse(ipAddrPressCali2.Text, out sIpAddr))
                {
                    _sysConfig.RenriraPressCaliIpB = "127.0.0.1";
                }
                else
                {
                    _sysConfig.RenriraPressCaliIpB = ipAddrPressCali2.Text;
                }
                #endregion

                #region 设备设置
                //USE
                _sysConfig.DevOfflineAlarmUsed = chkUseDevOfflineAlarm.Checked;
                #endregion

                #region PLC设置
                //Port
                int.TryParse(txtPLCPort.Text, out port);
                // int.TryParse leaves port at 0 on failure, so an empty or non-numeric box stores
                // 0. SetConfig later shows that as 9600.
                _sysConfig.PLCPort = port;
                //IP
                if (!System.Net.IPAddress.TryParse(ipPLC.Text, out sIpAddr))
                {
                    _sysConfig.PLCIP = "127.0.0.1";
                }
                else
                {
                    _sysConfig.PLCIP = ipPLC.Text;
                }

                #endregion

                #region 扫码枪设置
                //Port
                port = 0;
                int.TryParse(textCodeScannerPot.Text, out port);
                _sysConfig.CodeScannerPort = port;
                //IP
                if (!System.Net.IPAddress.TryParse(IPCodeScanner.Text, out sIpAddr))
                {
                    // Each device has its own fallback address when the IP control text doesn't
                    // parse.
                    _sysConfig.CodeScannerIP = "192.168.100.1";
                }
                else
                {
                    _sysConfig.CodeScannerIP = IPCodeScanner.Text;
                }
                //次数
                int scanCount;
                // Unlike the ports, ScanCount is left unchanged when the text isn't an integer.
                if (int.TryParse(TextScanCount.Text, out scanCount))
                {
                    _sysConfig.ScanCount = scanCount;
                }
                #endregion
                #region WCS设置
                //Port
                port = 0;
                int.TryParse(txtWCSPort.Text, out port);
                _sysConfig.WCSPort = port;
                //IP
                if (!System.Net.IPAddress.TryParse(ipWCS.Text, out sIpAddr))
                {
                    _sysConfig.WCSIP = "192.168.2.1";
                }
                else
                {
                    _sysConfig.WCSIP = ipWCS.Text;
                }

                #endregion
                #region wcs服务地址
                // Stored verbatim; an empty string is accepted.
                _sysConfig.WCSServer = this.textBox1.Text;
                #endregion
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Labels and panel visibility are set before values so the page is fully arranged before
        /// it is filled.
        /// </summary>
        public override void SetConfig()
        {
            _loading = true;

            try
            {
                //Language
                RefreshLanguage();

                //不同机型界面隐藏设置
                ControlHidingSettings();

                #region JSH负校准工装设置
                //USE
                chkUseRENRIRAPressCali.Checked = _sysConfig.RenriraPressCaliUsed;
                // Setting Checked raises CheckedChanged only when the value actually changes. This
                // explicit disable covers a box that was already unchecked.
                if (!_sysConfig.RenriraPressCaliUsed)
                {
                    ipAddrPressCali1.Enabled = false;
                    ipAddrPressCali2.Enabled = false;
                }
                //IP
                ipAddrPressCali1.Text = _sysConfig.RenriraPressCaliIpA;
                ipAddrPressCali2.Text = _sysConfig.RenriraPressCaliIpB;
                #endregion

                #region 设备设置
                //USE
                chkUseDevOfflineAlarm.Checked = _sysConfig.DevOfflineAlarmUsed;
                #endregion

                #region PLC设置
                //Port
                if (_sysConfig.PLCPort == 0)
                {
                    // The default is written back into _sysConfig itself, not just the display. A
                    // stored 0 therefore becomes 9600 in the config object before any apply.
                    _sysConfig.PLCPort = 9600;
                }
                txtPLCPort.Text = _sysConfig.PLCPort.ToString();
                //IP
                ipPLC.Text = _sysConfig.PLCIP;
                #endregion

                #region 扫码枪设置
                //Port
                if (_sysConfig.CodeScannerPort == 0)
                {
                    // Same zero-to-default rule as the PLC port, here giving 9004.
                    _sysConfig.CodeScannerPort = 9004;
                }
                textCodeScannerPot.Text = _sysConfig.CodeScannerPort.ToString();
                //IP
                IPCodeScanner.Text = _sysConfig.CodeScannerIP;
                //次数
                TextScanCount.Text = _sysConfig.ScanCount.ToString();
                #endregion
                #region WCS设置
                //Port
                if (_sysConfig.WCSPort == 0)
                {
                    // Same zero-to-default rule, giving 9006.
                    _sysConfig.WCSPort = 9006;
                }
                txtWCSPort.Text = _sysConfig.WCSPort.ToString();
                //IP
                ipWCS.Text = _sysConfig.WCSIP;
                #endregion
                #region wcs服务地址
                // The service address has no default; a null or empty config value leaves the box
                // empty.
                this.textBox1.Text = _sysConfig.WCSServer;
                #endregion
            }
            catch (Exception e)
            {
                // Logs the error and stops filling, so controls after the failing step keep their
                // previous contents.
                Common.LogFile.LogErr(e.ToString());
            }
            // Outside the try, so _loading is reset even after a logged exception.
            _loading = false;
        }

        #region Private methods
        /// <summary>
        /// Pulls the label, checkbox and panel captions from the resource class, replacing the
        /// designer's fixed texts.
        /// </summary>
        private void RefreshLanguage()
        {
            lblIPAddrRENRIRAPress1.Text = Common.Resource.Resource.aLocationIPAddress;  //A库位IP地址
            lblIPAddrRENRIRAPress2.Text = Common.Resource.Resource.bLocationIPAddress;   //B库位IP地址
            chkUseRENRIRAPressCali.Text = Common.Resource.Resource.startUsing;  //启用
            grpPnlRENRIRANegaPressCali.Text = Common.Resource.Resource.negativePressureSet; //负压设置
            grpPnlDevSetting.Text = Common.Resource.Resource.device + Common.Resource.Resource.set;//设备设置
            chkUseDevOfflineAlarm.Text = Common.Resource.Resource.startUsing + Common.Resource.Resource.DevOfflineAlarm;//启用设备掉线报警

            lblPLCIP.Text = Common.Resource.Resource.IPAddress;//IP地址

            lblPLCPort.Text = Common.Resource.Resource.Port;//端口号
            lblCodeScannerIP.Text = Common.Resource.Resource.IPAddress;//IP地址

            lblCodeScannerPort.Text = Common.Resource.Resource.Port;//端口号
            lblScanCount.Text = Common.Resource.Resource.NumberOfScan;//扫码次数

            // This tooltip uses a fixed literal instead of a resource string, so it keeps the same
            // text whatever language the resources supply.
            toolTip1.SetToolTip(lblScanCount, "扫码NG时进行重复扫码次数");
            toolTip1.SetToolTip(lblIPAddrRENRIRAPress1, Common.Resource.Resource.Left + " " + Common.Resource.Resource.Location + " " + Common.Resource.Resource.IPAddress);
            toolTip1.SetToolTip(lblIPAddrRENRIRAPress2, Common.Resource.Resource.Right + " " + Common.Resource.Resource.Location + " " + Common.Resource.Resource.IPAddress);
        }
        /// <summary>
        /// Wired to CheckedChanged in InitializeComponent; it keeps both calibration address boxes
        /// editable only while calibration is enabled.
        /// </summary>
        private void chkUseRENRIRAPressCali_CheckedChanged(object sender, EventArgs e)
        {
            ipAddrPressCali1.Enabled = chkUseRENRIRAPressCali.Checked;
            ipAddrPressCali2.Enabled = chkUseRENRIRAPressCali.Checked;
        }
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Chooses visible panels from sysSet.StartModee. A start mode matching none of the
        /// branches keeps the designer visibility, where only the code scanner panel starts hidden.
        /// The LY3 branch leaves the code scanner panel and the service address panel as they are.
        /// </summary>
        private void ControlHidingSettings()
        {
            if (Common.SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee))
            {
                grpPnlRENRIRANegaPressCali.Visible = true;
                grpPnlDevSetting.Visible = true;
                grpPnlPLCSetting.Visible = false;
                grpPnlWCSSetting.Visible = false;
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.GARVAVEX_STD)
            {
                grpPnlRENRIRANegaPressCali.Visible = false;
                grpPnlDevSetting.Visible = false;
                grpPnlPLCSetting.Visible = true;
                grpPnlCodeScannerSetting.Visible = true;
                grpPnlWCSSetting.Visible = true;
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.GARVAVEX_ELTAVIK)
            {
                grpPnlRENRIRANegaPressCali.Visible = false;
                grpPnlDevSetting.Visible = false;
                grpPnlPLCSetting.Visible = true;
                grpPnlCodeScannerSetting.Visible = false;
                grpPnlWCSSetting.Visible = false;
                // groupPanel2 holds the WCS service address box and is hidden only in this mode.
                groupPanel2.Visible = false;
            }
            // Runs for every mode and only after all Visible flags are set, so it works on the
            // final visibility of the panels.
            InitHideAutomaticLayout(this);
        }





        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent creates it, hence the check before
            // disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigPressBedConn));
            this.grpPnlRENRIRANegaPressCali = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ipAddrPressCali2 = new CommonCtrl.LimitTextBox();
            this.ipAddrPressCali1 = new CommonCtrl.LimitTextBox();
            this.chkUseRENRIRAPressCali = new System.Windows.Forms.CheckBox();
            this.lblIPAddrRENRIRAPress2 = new System.Windows.Forms.Label();
            this.lblIPAddrRENRIRAPress1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpPnlDevSetting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkUseDevOfflineAlarm = new System.Windows.Forms.CheckBox();
            this.grpPnlPLCSetting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ipAddressControl1 = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.limitTextBox1 = new CommonCtrl.LimitTextBox();
            this.lblPLCPort = new System.Windows.Forms.Label();
            this.lblPLCIP = new System.Windows.Forms.Label();
            this.ipPLC = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.txtPLCPort = new CommonCtrl.LimitTextBox();
            this.grpPnlWCSSetting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ipAddressControl2 = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.limitTextBox2 = new CommonCtrl.LimitTextBox();
            this.lblWCSPort = new System.Windows.Forms.Label();
            this.lblWCSIP = new System.Windows.Forms.Label();
            this.ipWCS = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.txtWCSPort = new CommonCtrl.LimitTextBox();
            this.textCodeScannerPot = new CommonCtrl.LimitTextBox();
            this.IPCodeScanner = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.lblCodeScannerIP = new System.Windows.Forms.Label();
            this.lblCodeScannerPort = new System.Windows.Forms.Label();
            this.TextScanCount = new CommonCtrl.LimitTextBox();
            this.lblScanCount = new System.Windows.Forms.Label();
            this.grpPnlCodeScannerSetting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpPnlRENRIRANegaPressCali.SuspendLayout();
            this.grpPnlDevSetting.SuspendLayout();
            this.grpPnlPLCSetting.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.grpPnlWCSSetting.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.grpPnlCodeScannerSetting.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPnlRENRIRANegaPressCali
            // 
            this.grpPnlRENRIRANegaPressCali.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPnlRENRIRANegaPressCali.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPnlRENRIRANegaPressCali.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPnlRENRIRANegaPressCali.Controls.Add(this.ipAddrPressCali2);
            this.grpPnlRENRIRANegaPressCali.Controls.Add(this.ipAddrPressCali1);
            this.grpPnlRENRIRANegaPressCali.Controls.Add(this.chkUseRENRIRAPressCali);
            this.grpPnlRENRIRANegaPressCali.Controls.Add(this.lblIPAddrRENRIRAPress2);
            this.grpPnlRENRIRANegaPressCali.Controls.Add(this.lblIPAddrRENRIRAPress1);
            this.grpPnlRENRIRANegaPressCali.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpPnlRENRIRANegaPressCali.DrawTitleBox = false;
            this.grpPnlRENRIRANegaPressCali.Location = new System.Drawing.Point(12, 12);
            this.grpPnlRENRIRANegaPressCali.Name = "grpPnlRENRIRANegaPressCali";
            this.grpPnlRENRIRANegaPressCali.Size = new System.Drawing.Size(409, 117);
            this.grpPnlRENRIRANegaPressCali.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnlRENRIRANegaPressCali.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPnlRENRIRANegaPressCali.Style.BackColorGradientAngle = 90;
            this.grpPnlRENRIRANegaPressCali.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlRENRIRANegaPressCali.Style.BorderBottomWidth = 1;
            this.grpPnlRENRIRANegaPressCali.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpPnlRENRIRANegaPressCali.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlRENRIRANegaPressCali.Style.BorderLeftWidth = 1;
            this.grpPnlRENRIRANegaPressCali.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlRENRIRANegaPressCali.Style.BorderRightWidth = 1;
            this.grpPnlRENRIRANegaPressCali.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlRENRIRANegaPressCali.Style.BorderTopWidth = 1;
            this.grpPnlRENRIRANegaPressCali.Style.CornerDiameter = 4;
            this.grpPnlRENRIRANegaPressCali.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPnlRENRIRANegaPressCali.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPnlRENRIRANegaPressCali.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPnlRENRIRANegaPressCali.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlRENRIRANegaPressCali.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlRENRIRANegaPressCali.TabIndex = 47;
            this.grpPnlRENRIRANegaPressCali.Text = "JSH负压校准工装设置";
            // 
            // ipAddrPressCali2
            // 
            this.ipAddrPressCali2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.ipAddrPressCali2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipAddrPressCali2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ipAddrPressCali2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.ipAddrPressCali2.Location = new System.Drawing.Point(98, 58);
            this.ipAddrPressCali2.Name = "ipAddrPressCali2";
            this.ipAddrPressCali2.Size = new System.Drawing.Size(115, 23);
            this.ipAddrPressCali2.TabIndex = 24;
            this.ipAddrPressCali2.TextEncode = ((System.Text.Encoding)(resources.GetObject("ipAddrPressCali2.TextEncode")));
            this.ipAddrPressCali2.TextInputType = CommonCtrl.LimitTextBox.InputType.Ascii;
            // 
            // ipAddrPressCali1
            // 
            this.ipAddrPressCali1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.ipAddrPressCali1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipAddrPressCali1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ipAddrPressCali1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.ipAddrPressCali1.Location = new System.Drawing.Point(98, 30);
            this.ipAddrPressCali1.Name = "ipAddrPressCali1";
            this.ipAddrPressCali1.Size = new System.Drawing.Size(115, 23);
            this.ipAddrPressCali1.TabIndex = 23;
            this.ipAddrPressCali1.TextEncode = ((System.Text.Encoding)(resources.GetObject("ipAddrPressCali1.TextEncode")));
            this.ipAddrPressCali1.TextInputType = CommonCtrl.LimitTextBox.InputType.Ascii;
            // 
            // chkUseRENRIRAPressCali
            // 
            this.chkUseRENRIRAPressCali.AutoSize = true;
            this.chkUseRENRIRAPressCali.Location = new System.Drawing.Point(17, 7);
            this.chkUseRENRIRAPressCali.Name = "chkUseRENRIRAPressCali";
            this.chkUseRENRIRAPressCali.Size = new System.Drawing.Size(48, 16);
            this.chkUseRENRIRAPressCali.TabIndex = 22;
            this.chkUseRENRIRAPressCali.Text = "启用";
            this.chkUseRENRIRAPressCali.UseVisualStyleBackColor = true;
            this.chkUseRENRIRAPressCali.CheckedChanged += new System.EventHandler(this.chkUseRENRIRAPressCali_CheckedChanged);
            // 
            // lblIPAddrRENRIRAPress2
            // 
            this.lblIPAddrRENRIRAPress2.AutoSize = true;
            this.lblIPAddrRENRIRAPress2.Location = new System.Drawing.Point(15, 60);
            this.lblIPAddrRENRIRAPress2.Name = "lblIPAddrRENRIRAPress2";
            this.lblIPAddrRENRIRAPress2.Size = new System.Drawing.Size(71, 12);
            this.lblIPAddrRENRIRAPress2.TabIndex = 19;
            this.lblIPAddrRENRIRAPress2.Text = "B库位IP地址";
            // 
            // lblIPAddrRENRIRAPress1
            // 
            this.lblIPAddrRENRIRAPress1.AutoSize = true;
            this.lblIPAddrRENRIRAPress1.Location = new System.Drawing.Point(15, 33);
            this.lblIPAddrRENRIRAPress1.Name = "lblIPAddrRENRIRAPress1";
            this.lblIPAddrRENRIRAPress1.Size = new System.Drawing.Size(71, 12);
            this.lblIPAddrRENRIRAPress1.TabIndex = 19;
            this.lblIPAddrRENRIRAPress1.Text = "A库位IP地址";
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // grpPnlDevSetting
            // 
            this.grpPnlDevSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPnlDevSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPnlDevSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPnlDevSetting.Controls.Add(this.chkUseDevOfflineAlarm);
            this.grpPnlDevSetting.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpPnlDevSetting.DrawTitleBox = false;
            this.grpPnlDevSetting.Location = new System.Drawing.Point(12, 135);
            this.grpPnlDevSetting.Name = "grpPnlDevSetting";
            this.grpPnlDevSetting.Size = new System.Drawing.Size(409, 68);
            this.grpPnlDevSetting.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnlDevSetting.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPnlDevSetting.Style.BackColorGradientAngle = 90;
            this.grpPnlDevSetting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlDevSetting.Style.BorderBottomWidth = 1;
            this.grpPnlDevSetting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpPnlDevSetting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlDevSetting.Style.BorderLeftWidth = 1;
            this.grpPnlDevSetting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlDevSetting.Style.BorderRightWidth = 1;
            this.grpPnlDevSetting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlDevSetting.Style.BorderTopWidth = 1;
            this.grpPnlDevSetting.Style.CornerDiameter = 4;
            this.grpPnlDevSetting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPnlDevSetting.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPnlDevSetting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPnlDevSetting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlDevSetting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlDevSetting.TabIndex = 48;
            this.grpPnlDevSetting.Text = "设备设置";
            // 
            // chkUseDevOfflineAlarm
            // 
            this.chkUseDevOfflineAlarm.AutoSize = true;
            this.chkUseDevOfflineAlarm.Location = new System.Drawing.Point(17, 17);
            this.chkUseDevOfflineAlarm.Name = "chkUseDevOfflineAlarm";
            this.chkUseDevOfflineAlarm.Size = new System.Drawing.Size(120, 16);
            this.chkUseDevOfflineAlarm.TabIndex = 23;
            this.chkUseDevOfflineAlarm.Text = "启用设备掉线报警";
            this.chkUseDevOfflineAlarm.UseVisualStyleBackColor = true;
            // 
            // grpPnlPLCSetting
            // 
            this.grpPnlPLCSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPnlPLCSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPnlPLCSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPnlPLCSetting.Controls.Add(this.groupPanel1);
            this.grpPnlPLCSetting.Controls.Add(this.lblPLCPort);
            this.grpPnlPLCSetting.Controls.Add(this.lblPLCIP);
            this.grpPnlPLCSetting.Controls.Add(this.ipPLC);
            this.grpPnlPLCSetting.Controls.Add(this.txtPLCPort);
            this.grpPnlPLCSetting.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpPnlPLCSetting.DrawTitleBox = false;
            this.grpPnlPLCSetting.Location = new System.Drawing.Point(12, 209);
            this.grpPnlPLCSetting.Name = "grpPnlPLCSetting";
            this.grpPnlPLCSetting.Size = new System.Drawing.Size(196, 108);
            this.grpPnlPLCSetting.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnlPLCSetting.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPnlPLCSetting.Style.BackColorGradientAngle = 90;
            this.grpPnlPLCSetting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlPLCSetting.Style.BorderBottomWidth = 1;
            this.grpPnlPLCSetting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpPnlPLCSetting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlPLCSetting.Style.BorderLeftWidth = 1;
            this.grpPnlPLCSetting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlPLCSetting.Style.BorderRightWidth = 1;
            this.grpPnlPLCSetting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlPLCSetting.Style.BorderTopWidth = 1;
            this.grpPnlPLCSetting.Style.CornerDiameter = 4;
            this.grpPnlPLCSetting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPnlPLCSetting.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPnlPLCSetting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPnlPLCSetting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlPLCSetting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlPLCSetting.TabIndex = 49;
            this.grpPnlPLCSetting.Text = "PLC设置";
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.ipAddressControl1);
            this.groupPanel1.Controls.Add(this.limitTextBox1);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(199, -12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(196, 108);
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 50;
            this.groupPanel1.Text = "PLC设置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "端口号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "IP地址";
            // 
            // ipAddressControl1
            // 
            this.ipAddressControl1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl1.Location = new System.Drawing.Point(61, 17);
            this.ipAddressControl1.MinimumSize = new System.Drawing.Size(116, 21);
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.ReadOnly = false;
            this.ipAddressControl1.Size = new System.Drawing.Size(116, 21);
            this.ipAddressControl1.TabIndex = 18;
            // 
            // limitTextBox1
            // 
            this.limitTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.limitTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBox1.Location = new System.Drawing.Point(61, 54);
            this.limitTextBox1.Max = ((long)(32767));
            this.limitTextBox1.MaxLength = 200;
            this.limitTextBox1.Min = ((long)(0));
            this.limitTextBox1.Name = "limitTextBox1";
            this.limitTextBox1.Size = new System.Drawing.Size(114, 23);
            this.limitTextBox1.TabIndex = 12;
            this.limitTextBox1.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBox1.TextEncode")));
            this.limitTextBox1.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            // 
            // lblPLCPort
            // 
            this.lblPLCPort.AutoSize = true;
            this.lblPLCPort.Location = new System.Drawing.Point(15, 57);
            this.lblPLCPort.Name = "lblPLCPort";
            this.lblPLCPort.Size = new System.Drawing.Size(41, 12);
            this.lblPLCPort.TabIndex = 20;
            this.lblPLCPort.Text = "端口号";
            // 
            // lblPLCIP
            // 
            this.lblPLCIP.AutoSize = true;
            this.lblPLCIP.Location = new System.Drawing.Point(15, 17);
            this.lblPLCIP.Name = "lblPLCIP";
            this.lblPLCIP.Size = new System.Drawing.Size(41, 12);
            this.lblPLCIP.TabIndex = 19;
            this.lblPLCIP.Text = "IP地址";
            // 
            // ipPLC
            // 
            this.ipPLC.BackColor = System.Drawing.SystemColors.Window;
            this.ipPLC.Location = new System.Drawing.Point(61, 17);
            this.ipPLC.MinimumSize = new System.Drawing.Size(116, 21);
            this.ipPLC.Name = "ipPLC";
            this.ipPLC.ReadOnly = false;
            this.ipPLC.Size = new System.Drawing.Size(116, 21);
            this.ipPLC.TabIndex = 18;
            // 
            // txtPLCPort
            // 
            this.txtPLCPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPLCPort.BackColor = System.Drawing.SystemColors.Window;
            this.txtPLCPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPLCPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPLCPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPLCPort.Location = new System.Drawing.Point(61, 54);
            this.txtPLCPort.Max = ((long)(32767));
            this.txtPLCPort.MaxLength = 200;
            this.txtPLCPort.Min = ((long)(0));
            this.txtPLCPort.Name = "txtPLCPort";
            this.txtPLCPort.Size = new System.Drawing.Size(115, 23);
            this.txtPLCPort.TabIndex = 12;
            this.txtPLCPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPLCPort.TextEncode")));
            this.txtPLCPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            // 
            // grpPnlWCSSetting
            // 
            this.grpPnlWCSSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPnlWCSSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPnlWCSSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPnlWCSSetting.Controls.Add(this.groupPanel3);
            this.grpPnlWCSSetting.Controls.Add(this.lblWCSPort);
            this.grpPnlWCSSetting.Controls.Add(this.lblWCSIP);
            this.grpPnlWCSSetting.Controls.Add(this.ipWCS);
            this.grpPnlWCSSetting.Controls.Add(this.txtWCSPort);
            this.grpPnlWCSSetting.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpPnlWCSSetting.DrawTitleBox = false;
            this.grpPnlWCSSetting.Location = new System.Drawing.Point(214, 209);
            this.grpPnlWCSSetting.Name = "grpPnlWCSSetting";
            this.grpPnlWCSSetting.Size = new System.Drawing.Size(207, 108);
            this.grpPnlWCSSetting.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnlWCSSetting.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPnlWCSSetting.Style.BackColorGradientAngle = 90;
            this.grpPnlWCSSetting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlWCSSetting.Style.BorderBottomWidth = 1;
            this.grpPnlWCSSetting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpPnlWCSSetting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlWCSSetting.Style.BorderLeftWidth = 1;
            this.grpPnlWCSSetting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlWCSSetting.Style.BorderRightWidth = 1;
            this.grpPnlWCSSetting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlWCSSetting.Style.BorderTopWidth = 1;
            this.grpPnlWCSSetting.Style.CornerDiameter = 4;
            this.grpPnlWCSSetting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPnlWCSSetting.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPnlWCSSetting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPnlWCSSetting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlWCSSetting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlWCSSetting.TabIndex = 51;
            this.grpPnlWCSSetting.Text = "WCS设置";
            // 
            // groupPanel3
            // 
            this.groupPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.label3);
            this.groupPanel3.Controls.Add(this.label4);
            this.groupPanel3.Controls.Add(this.ipAddressControl2);
            this.groupPanel3.Controls.Add(this.limitTextBox2);
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(199, -12);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(201, 108);
            this.groupPanel3.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 50;
            this.groupPanel3.Text = "PLC设置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 20;
            this.label3.Text = "端口号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "IP地址";
            // 
            // ipAddressControl2
            // 
            this.ipAddressControl2.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl2.Location = new System.Drawing.Point(61, 17);
            this.ipAddressControl2.MinimumSize = new System.Drawing.Size(116, 21);
            this.ipAddressControl2.Name = "ipAddressControl2";
            this.ipAddressControl2.ReadOnly = false;
            this.ipAddressControl2.Size = new System.Drawing.Size(116, 21);
            this.ipAddressControl2.TabIndex = 18;
            // 
            // limitTextBox2
            // 
            this.limitTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBox2.BackColor = System.Drawing.SystemColors.Window;
            this.limitTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBox2.Location = new System.Drawing.Point(61, 54);
            this.limitTextBox2.Max = ((long)(32767));
            this.limitTextBox2.MaxLength = 200;
            this.limitTextBox2.Min = ((long)(0));
            this.limitTextBox2.Name = "limitTextBox2";
            this.limitTextBox2.Size = new System.Drawing.Size(124, 23);
            this.limitTextBox2.TabIndex = 12;
            this.limitTextBox2.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBox2.TextEncode")));
            this.limitTextBox2.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            // 
            // lblWCSPort
            // 
            this.lblWCSPort.AutoSize = true;
            this.lblWCSPort.Location = new System.Drawing.Point(15, 57);
            this.lblWCSPort.Name = "lblWCSPort";
            this.lblWCSPort.Size = new System.Drawing.Size(41, 12);
            this.lblWCSPort.TabIndex = 20;
            this.lblWCSPort.Text = "端口号";
            // 
            // lblWCSIP
            // 
            this.lblWCSIP.AutoSize = true;
            this.lblWCSIP.Location = new System.Drawing.Point(15, 17);
            this.lblWCSIP.Name = "lblWCSIP";
            this.lblWCSIP.Size = new System.Drawing.Size(41, 12);
            this.lblWCSIP.TabIndex = 19;
            this.lblWCSIP.Text = "IP地址";
            // 
            // ipWCS
            // 
            this.ipWCS.BackColor = System.Drawing.SystemColors.Window;
            this.ipWCS.Location = new System.Drawing.Point(61, 17);
            this.ipWCS.MinimumSize = new System.Drawing.Size(116, 21);
            this.ipWCS.Name = "ipWCS";
            this.ipWCS.ReadOnly = false;
            this.ipWCS.Size = new System.Drawing.Size(116, 21);
            this.ipWCS.TabIndex = 18;
            // 
            // txtWCSPort
            // 
            this.txtWCSPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWCSPort.BackColor = System.Drawing.SystemColors.Window;
            this.txtWCSPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWCSPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWCSPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWCSPort.Location = new System.Drawing.Point(61, 54);
            this.txtWCSPort.Max = ((long)(32767));
            this.txtWCSPort.MaxLength = 200;
            this.txtWCSPort.Min = ((long)(0));
            this.txtWCSPort.Name = "txtWCSPort";
            this.txtWCSPort.Size = new System.Drawing.Size(115, 23);
            this.txtWCSPort.TabIndex = 12;
            this.txtWCSPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWCSPort.TextEncode")));
            this.txtWCSPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            // 
            // textCodeScannerPot
            // 
            this.textCodeScannerPot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textCodeScannerPot.BackColor = System.Drawing.SystemColors.Window;
            this.textCodeScannerPot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textCodeScannerPot.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textCodeScannerPot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textCodeScannerPot.Location = new System.Drawing.Point(61, 53);
            this.textCodeScannerPot.Max = ((long)(32767));
            this.textCodeScannerPot.MaxLength = 200;
            this.textCodeScannerPot.Min = ((long)(0));
            this.textCodeScannerPot.Name = "textCodeScannerPot";
            this.textCodeScannerPot.Size = new System.Drawing.Size(111, 23);
            this.textCodeScannerPot.TabIndex = 12;
            this.textCodeScannerPot.TextEncode = ((System.Text.Encoding)(resources.GetObject("textCodeScannerPot.TextEncode")));
            this.textCodeScannerPot.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            // 
            // IPCodeScanner
            // 
            this.IPCodeScanner.BackColor = System.Drawing.SystemColors.Window;
            this.IPCodeScanner.Location = new System.Drawing.Point(61, 17);
            this.IPCodeScanner.MinimumSize = new System.Drawing.Size(116, 21);
            this.IPCodeScanner.Name = "IPCodeScanner";
            this.IPCodeScanner.ReadOnly = false;
            this.IPCodeScanner.Size = new System.Drawing.Size(116, 21);
            this.IPCodeScanner.TabIndex = 18;
            // 
            // lblCodeScannerIP
            // 
            this.lblCodeScannerIP.AutoSize = true;
            this.lblCodeScannerIP.Location = new System.Drawing.Point(15, 22);
            this.lblCodeScannerIP.Name = "lblCodeScannerIP";
            this.lblCodeScannerIP.Size = new System.Drawing.Size(41, 12);
            this.lblCodeScannerIP.TabIndex = 19;
            this.lblCodeScannerIP.Text = "IP地址";
            // 
            // lblCodeScannerPort
            // 
            this.lblCodeScannerPort.AutoSize = true;
            this.lblCodeScannerPort.Location = new System.Drawing.Point(15, 57);
            this.lblCodeScannerPort.Name = "lblCodeScannerPort";
            this.lblCodeScannerPort.Size = new System.Drawing.Size(41, 12);
            this.lblCodeScannerPort.TabIndex = 20;
            this.lblCodeScannerPort.Text = "端口号";
            // 
            // TextScanCount
            // 
            this.TextScanCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextScanCount.BackColor = System.Drawing.SystemColors.Window;
            this.TextScanCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextScanCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextScanCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextScanCount.Location = new System.Drawing.Point(275, 53);
            this.TextScanCount.Max = ((long)(50));
            this.TextScanCount.MaxLength = 10;
            this.TextScanCount.Min = ((long)(0));
            this.TextScanCount.Name = "TextScanCount";
            this.TextScanCount.Size = new System.Drawing.Size(111, 23);
            this.TextScanCount.TabIndex = 21;
            this.TextScanCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextScanCount.TextEncode")));
            this.TextScanCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            // 
            // lblScanCount
            // 
            this.lblScanCount.AutoSize = true;
            this.lblScanCount.Location = new System.Drawing.Point(193, 58);
            this.lblScanCount.Name = "lblScanCount";
            this.lblScanCount.Size = new System.Drawing.Size(53, 12);
            this.lblScanCount.TabIndex = 22;
            this.lblScanCount.Text = "扫码次数";
            // 
            // grpPnlCodeScannerSetting
            // 
            this.grpPnlCodeScannerSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPnlCodeScannerSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPnlCodeScannerSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPnlCodeScannerSetting.Controls.Add(this.lblScanCount);
            this.grpPnlCodeScannerSetting.Controls.Add(this.TextScanCount);
            this.grpPnlCodeScannerSetting.Controls.Add(this.lblCodeScannerPort);
            this.grpPnlCodeScannerSetting.Controls.Add(this.lblCodeScannerIP);
            this.grpPnlCodeScannerSetting.Controls.Add(this.IPCodeScanner);
            this.grpPnlCodeScannerSetting.Controls.Add(this.textCodeScannerPot);
            this.grpPnlCodeScannerSetting.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpPnlCodeScannerSetting.DrawTitleBox = false;
            this.grpPnlCodeScannerSetting.Location = new System.Drawing.Point(12, 322);
            this.grpPnlCodeScannerSetting.Name = "grpPnlCodeScannerSetting";
            this.grpPnlCodeScannerSetting.Size = new System.Drawing.Size(409, 116);
            this.grpPnlCodeScannerSetting.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnlCodeScannerSetting.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPnlCodeScannerSetting.Style.BackColorGradientAngle = 90;
            this.grpPnlCodeScannerSetting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlCodeScannerSetting.Style.BorderBottomWidth = 1;
            this.grpPnlCodeScannerSetting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpPnlCodeScannerSetting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlCodeScannerSetting.Style.BorderLeftWidth = 1;
            this.grpPnlCodeScannerSetting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlCodeScannerSetting.Style.BorderRightWidth = 1;
            this.grpPnlCodeScannerSetting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlCodeScannerSetting.Style.BorderTopWidth = 1;
            this.grpPnlCodeScannerSetting.Style.CornerDiameter = 4;
            this.grpPnlCodeScannerSetting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPnlCodeScannerSetting.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPnlCodeScannerSetting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPnlCodeScannerSetting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlCodeScannerSetting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlCodeScannerSetting.TabIndex = 50;
            this.grpPnlCodeScannerSetting.Text = "扫码枪设置";
            this.grpPnlCodeScannerSetting.Visible = false;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.textBox1);
            this.groupPanel2.Controls.Add(this.label6);
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(10, 449);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(409, 73);
            this.groupPanel2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 51;
            this.groupPanel2.Text = "WCS服务地址";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(79, 18);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(310, 21);
            this.textBox1.TabIndex = 52;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "服务地址";
            // 
            // AutoLineConfigPressBedConn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 639);
            this.Controls.Add(this.grpPnlRENRIRANegaPressCali);
            this.Controls.Add(this.grpPnlDevSetting);
            this.Controls.Add(this.grpPnlPLCSetting);
            this.Controls.Add(this.grpPnlWCSSetting);
            this.Controls.Add(this.grpPnlCodeScannerSetting);
            this.Controls.Add(this.groupPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigPressBedConn";
            this.Text = "AutoLineConfigPressBedConn";
            this.grpPnlRENRIRANegaPressCali.ResumeLayout(false);
            this.grpPnlRENRIRANegaPressCali.PerformLayout();
            this.grpPnlDevSetting.ResumeLayout(false);
            this.grpPnlDevSetting.PerformLayout();
            this.grpPnlPLCSetting.ResumeLayout(false);
            this.grpPnlPLCSetting.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.grpPnlWCSSetting.ResumeLayout(false);
            this.grpPnlWCSSetting.PerformLayout();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.grpPnlCodeScannerSetting.ResumeLayout(false);
            this.grpPnlCodeScannerSetting.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
