/*
 * A modal WinForms dialog for entering one PLC's connection settings: protocol, UDP/TCP transport,
 * client/server role, IP, port, device address, frame interval, reply timeout, retry count and
 * remark. The constructor localizes the labels. On Load, Init fills the three combo boxes from
 * AdapterEnum's default lists, and SetValue then either copies an existing AdapterPlc into the
 * controls or clears them and writes defaults. OK runs CheckValue, and only if all required fields
 * pass does GetValue build a new AdapterPlc that callers read through Plc. The handlers and
 * helpers log exceptions to LogFile instead of letting them escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// 适配器设备时添加PLC窗体。
    /// </summary>
    public class AddAdapterPlcWnd : Form
    {
        #region Property

        public bool IsChanged
        {
            get
            {
                return _isChanged;
            }
            set
            {
                _isChanged = value;
            }
        }

        public bool EnableEdit
        {
            get
            {
                return _enableEdit;
            }
            set
            {
                _enableEdit = value;
            }
        }

        /// <summary>
        /// Null until GetValue runs on OK, because only GetValue assigns _plc, so callers should
        /// read it only after ShowDialog returns DialogResult.OK.
        /// </summary>
        public AdapterPlc Plc
        {
            get
            {
                return _plc;
            }
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// 数据是否被更改。
        /// </summary>
        private bool _isChanged = false;

        /// <summary>
        /// 是否允许编辑.
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// PLC。
        /// </summary>
        private AdapterPlc _plc = null;

        #endregion        

        #region 构造与析构

        /// <summary>
        /// 构造函数。
        /// </summary>
        public AddAdapterPlcWnd()
        {
            InitializeComponent();

            RefreshLanguage();

            this.Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// Init must run before SetValue, because SetValue selects combo entries by Text, and that
        /// needs the items to be in the lists already.
        /// </summary>
        private void AddAdapterPlcWnd_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                SetValue();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RefreshLanguage()
        {
            // Runs right after InitializeComponent and overwrites the designer texts. lblIP,
            // labComType and lblCSType are not set here, so they keep their designer captions,
            // which CheckValue also uses in its messages.
            this.Text = Resource.AddPlc;
            lblProtoType.Text = Resource.ProtoType ;
            lblPort.Text = Resource.Port;
            lblDevAddr.Text = Resource.ExtDevAddr;
            // The "(ms)" suffix is added in code, so the resource strings hold only the bare
            // caption.
            lblFrameCommInterval.Text = Resource.FrameCommInterval + "(ms)";
            lblCommTimeout.Text = Resource.RevTimeOut + "(ms)";
            lblRepeactReadNum.Text = Resource.RevTimeOutCount;
            lblPlcRemark.Text = Resource.remark;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        #endregion

        #region Init

        public void Init()
        {
            try
            {
                comboBoxProtoType.Items.Clear();
                // Each list shows AdapterEnum.Text of every default value, so GetValue can later
                // turn the chosen text back into the same enum value.
                foreach (AdapterEnum.ProtocolTypes st in AdapterEnum.DefaultProtoTypes)
                {
                    comboBoxProtoType.Items.Add(AdapterEnum.Text(st));
                }
                // If a default list is empty, this index throws. The catch then logs it, and the
                // combo boxes after it stay unfilled.
                comboBoxProtoType.SelectedIndex = 0;

                comboBoxComType.Items.Clear();
                foreach (AdapterEnum.CommTypes op in AdapterEnum.DefaultCommTypes)
                {
                    comboBoxComType.Items.Add(AdapterEnum.Text(op));
                }
                comboBoxComType.SelectedIndex = 0;

                comboBoxCSType.Items.Clear();
                foreach (AdapterEnum.Types ss in AdapterEnum.DefaultTypes)
                {
                    comboBoxCSType.Items.Add(AdapterEnum.Text(ss));
                }
                comboBoxCSType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region OK和Cancel按钮的处理。

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //检查输入的参数。
                if (!CheckValue())
                {
                    return;
                }

                //获取参数。
                GetValue();

                // Setting OK before Close makes ShowDialog report OK, which tells the caller that
                // Plc now holds fresh values.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Because DialogResult is not OK, the caller should not read Plc.
                Close();
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        private void comboBoxProtoType_SelectedIndexChanged(object sender, EventArgs e)
        {
         
        }

        #region 自定义成员函数。

        /// <summary>
        /// 设置控件默认值。
        /// </summary>
        private void SetDefaultCtrolValue()
        {
            try
            {
                // Setting Text on these DropDownList combos selects the matching item added by
                // Init.
                comboBoxProtoType.Text = AdapterEnum.Text(AdapterEnum.ProtocolTypes.AdapterProtocol);
                comboBoxComType.Text = AdapterEnum.Text(AdapterEnum.CommTypes.Tcp);
                comboBoxCSType.Text = AdapterEnum.Text(AdapterEnum.Types.Client);
                // Defaults are device address 1, reply timeout 300 ms, retry count 4 and an empty
                // remark. IP, port and frame interval keep whatever state the clearing step left.
                txtDevAddr.Text = "1";
                txtCommTimeout.Text = "300";
                txtRepeactReadNum.Text = "4";
                txtPlcRemark.Text = string.Empty;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置PLC参数。
        /// </summary>
        private void SetValue()
        {
            try
            {
                //如果没有填充的数据。
                if (_plc == null)
                {
                    // panel1 holds every input row and is cleared first, so the defaults written
                    // next are not overwritten.
                    ExternalAdapterWnd.ClearControlValue(panel1);
                    SetDefaultCtrolValue();
                    return;
                }

                //初始化界面数据；
                comboBoxProtoType.Text = AdapterEnum.Text(_plc.ProtoType);
                // Each enum value is shown through AdapterEnum.Text, the same strings Init put in
                // the lists, so the matching entry is selected.
                comboBoxComType.Text = AdapterEnum.Text(_plc.CommType);
                comboBoxCSType.Text = AdapterEnum.Text(_plc.Type);
                txtIP.Text = _plc.Ip;
                txtPort.Text = _plc.Port;
                txtDevAddr.Text = _plc.DevAddr;
                txtFrameCommInterval.Text = _plc.FrameCommInterval;
                txtCommTimeout.Text = _plc.CommTimeout;
                txtRepeactReadNum.Text = _plc.RepeatReadNum;
                txtPlcRemark.Text = _plc.Remark;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获得PLC参数。
        /// </summary>
        private void GetValue()
        {
            try
            {
                //获取界面数据；
                _plc = new AdapterPlc();
                // Each combo text is turned back into its enum by the AdapterEnum lookups, the
                // reverse of the AdapterEnum.Text strings used to fill the lists.
                _plc.ProtoType = (AdapterEnum.ProtoTypes)AdapterEnum.GetProtocolTypes(comboBoxProtoType.Text);
                _plc.CommType = AdapterEnum.GetCommTypes(comboBoxComType.Text);
                _plc.Type = AdapterEnum.GetTypes(comboBoxCSType.Text);
                // The numeric fields are stored as raw text. Nothing here parses them, so a value
                // such as "300" stays a string.
                _plc.Ip = txtIP.Text;
                _plc.Port = txtPort.Text;
                _plc.DevAddr = txtDevAddr.Text;
                _plc.FrameCommInterval = txtFrameCommInterval.Text;
                _plc.CommTimeout = txtCommTimeout.Text;
                _plc.RepeatReadNum = txtRepeactReadNum.Text;
                _plc.Remark = txtPlcRemark.Text;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 检查控件参数。
        /// </summary>
        /// <returns>true：成功；false：失败。</returns>
        private bool CheckValue()
        {
            try
            {
                //检查输入是否为空。
                if (String.IsNullOrWhiteSpace(comboBoxProtoType.Text))
                {
                    // Checks run top to bottom and stop at the first failure with a single message
                    // box. The message fills Resource1.empty with the field's current label text.
                    MessageBox.Show(string.Format(Resource1.empty, lblProtoType.Text));
                    return false;
                }
                
                if (String.IsNullOrWhiteSpace(comboBoxComType.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, labComType.Text));
                    return false;
                }

                if (String.IsNullOrWhiteSpace(comboBoxCSType.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblCSType.Text));
                    return false;
                }

                // Emptiness is tested before format, so a blank IP gets its own message rather
                // than the format error.
                if (String.IsNullOrWhiteSpace(txtIP.Text))
                {
                    MessageBox.Show(Resource.ipEmpty);
                    return false;
                }

                if (!ValueValidate.IsIP(txtIP.Text))
                {
                    MessageBox.Show(Resource.ipFormatErr);
                    return false;
                }

                // Port, reply timeout and retry count must be non-blank. Device address, frame
                // interval and remark are not checked and may stay empty.
                if (String.IsNullOrWhiteSpace(txtPort.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblPort.Text));
                    return false;
                }

                if (String.IsNullOrWhiteSpace(txtCommTimeout.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblCommTimeout.Text));
                    return false;
                }

                if (String.IsNullOrWhiteSpace(txtRepeactReadNum.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblRepeactReadNum.Text));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Returning false on an exception makes btnOK_Click return early, so the dialog
                // stays open and Plc is not rebuilt.
                return false;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds ten input rows stacked inside the scrollable panel1 at y = 0, 31, 62 up to 279.
        /// Each row is a 388×31 panel with a LabelX on the left and its editor at x = 175, and OK
        /// and Cancel are anchored below. Port, device address and retry count use the UInt input
        /// type of LimitTextBox, and the reply timeout box allows at most four characters. Load is
        /// wired here to AddAdapterPlcWnd_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAdapterPlcWnd));
            this.paneBody = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelPlcRemark = new System.Windows.Forms.Panel();
            this.txtPlcRemark = new CommonCtrl.LimitTextBox();
            this.lblPlcRemark = new DevComponents.DotNetBar.LabelX();
            this.panelProtoType = new System.Windows.Forms.Panel();
            this.comboBoxProtoType = new System.Windows.Forms.ComboBox();
            this.lblProtoType = new DevComponents.DotNetBar.LabelX();
            this.panelComType = new System.Windows.Forms.Panel();
            this.comboBoxComType = new System.Windows.Forms.ComboBox();
            this.labComType = new DevComponents.DotNetBar.LabelX();
            this.panelCSType = new System.Windows.Forms.Panel();
            this.comboBoxCSType = new System.Windows.Forms.ComboBox();
            this.lblCSType = new DevComponents.DotNetBar.LabelX();
            this.panelIP = new System.Windows.Forms.Panel();
            this.txtIP = new CommonCtrl.LimitTextBox();
            this.lblIP = new DevComponents.DotNetBar.LabelX();
            this.panelPort = new System.Windows.Forms.Panel();
            this.txtPort = new CommonCtrl.LimitTextBox();
            this.lblPort = new DevComponents.DotNetBar.LabelX();
            this.panelDevAddr = new System.Windows.Forms.Panel();
            this.txtDevAddr = new CommonCtrl.LimitTextBox();
            this.lblDevAddr = new DevComponents.DotNetBar.LabelX();
            this.panelCommInterval = new System.Windows.Forms.Panel();
            this.txtFrameCommInterval = new CommonCtrl.LimitTextBox();
            this.lblFrameCommInterval = new DevComponents.DotNetBar.LabelX();
            this.panelCommTimeout = new System.Windows.Forms.Panel();
            this.txtCommTimeout = new CommonCtrl.LimitTextBox();
            this.lblCommTimeout = new DevComponents.DotNetBar.LabelX();
            this.panelRepeactReadNum = new System.Windows.Forms.Panel();
            this.txtRepeactReadNum = new CommonCtrl.LimitTextBox();
            this.lblRepeactReadNum = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.paneBody.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelPlcRemark.SuspendLayout();
            this.panelProtoType.SuspendLayout();
            this.panelComType.SuspendLayout();
            this.panelCSType.SuspendLayout();
            this.panelIP.SuspendLayout();
            this.panelPort.SuspendLayout();
            this.panelDevAddr.SuspendLayout();
            this.panelCommInterval.SuspendLayout();
            this.panelCommTimeout.SuspendLayout();
            this.panelRepeactReadNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // paneBody
            // 
            this.paneBody.BackColor = System.Drawing.SystemColors.Control;
            this.paneBody.Controls.Add(this.panel1);
            this.paneBody.Controls.Add(this.btnCancel);
            this.paneBody.Controls.Add(this.btnOK);
            this.paneBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneBody.Location = new System.Drawing.Point(10, 10);
            this.paneBody.Margin = new System.Windows.Forms.Padding(0);
            this.paneBody.Name = "paneBody";
            this.paneBody.Size = new System.Drawing.Size(420, 359);
            this.paneBody.TabIndex = 73;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.panelPlcRemark);
            this.panel1.Controls.Add(this.panelProtoType);
            this.panel1.Controls.Add(this.panelComType);
            this.panel1.Controls.Add(this.panelCSType);
            this.panel1.Controls.Add(this.panelIP);
            this.panel1.Controls.Add(this.panelPort);
            this.panel1.Controls.Add(this.panelDevAddr);
            this.panel1.Controls.Add(this.panelCommInterval);
            this.panel1.Controls.Add(this.panelCommTimeout);
            this.panel1.Controls.Add(this.panelRepeactReadNum);
            this.panel1.Location = new System.Drawing.Point(17, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel1.Size = new System.Drawing.Size(388, 315);
            this.panel1.TabIndex = 86;
            // 
            // panelPlcRemark
            // 
            this.panelPlcRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPlcRemark.Controls.Add(this.txtPlcRemark);
            this.panelPlcRemark.Controls.Add(this.lblPlcRemark);
            this.panelPlcRemark.Location = new System.Drawing.Point(0, 279);
            this.panelPlcRemark.Margin = new System.Windows.Forms.Padding(0);
            this.panelPlcRemark.Name = "panelPlcRemark";
            this.panelPlcRemark.Size = new System.Drawing.Size(388, 31);
            this.panelPlcRemark.TabIndex = 216;
            // 
            // txtPlcRemark
            // 
            this.txtPlcRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPlcRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlcRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlcRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlcRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlcRemark.Location = new System.Drawing.Point(175, 4);
            this.txtPlcRemark.Max = 4294967295D;
            this.txtPlcRemark.MaxLength = 100;
            this.txtPlcRemark.Min = 0D;
            this.txtPlcRemark.Name = "txtPlcRemark";
            this.txtPlcRemark.Size = new System.Drawing.Size(211, 23);
            this.txtPlcRemark.TabIndex = 199;
            this.txtPlcRemark.Text = "10";
            this.txtPlcRemark.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlcRemark.TextEncode")));
            // 
            // lblPlcRemark
            // 
            this.lblPlcRemark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPlcRemark.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPlcRemark.Location = new System.Drawing.Point(1, 1);
            this.lblPlcRemark.Name = "lblPlcRemark";
            this.lblPlcRemark.Size = new System.Drawing.Size(110, 27);
            this.lblPlcRemark.TabIndex = 200;
            this.lblPlcRemark.Text = "备注";
            this.lblPlcRemark.WordWrap = true;
            // 
            // panelProtoType
            // 
            this.panelProtoType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProtoType.Controls.Add(this.comboBoxProtoType);
            this.panelProtoType.Controls.Add(this.lblProtoType);
            this.panelProtoType.Location = new System.Drawing.Point(0, 0);
            this.panelProtoType.Margin = new System.Windows.Forms.Padding(0);
            this.panelProtoType.Name = "panelProtoType";
            this.panelProtoType.Size = new System.Drawing.Size(388, 31);
            this.panelProtoType.TabIndex = 205;
            // 
            // comboBoxProtoType
            // 
            this.comboBoxProtoType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxProtoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtoType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxProtoType.FormattingEnabled = true;
            this.comboBoxProtoType.Location = new System.Drawing.Point(175, 5);
            this.comboBoxProtoType.Name = "comboBoxProtoType";
            this.comboBoxProtoType.Size = new System.Drawing.Size(210, 25);
            this.comboBoxProtoType.TabIndex = 194;
            this.comboBoxProtoType.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtoType_SelectedIndexChanged);
            // 
            // lblProtoType
            // 
            this.lblProtoType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtoType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProtoType.Location = new System.Drawing.Point(1, 1);
            this.lblProtoType.Name = "lblProtoType";
            this.lblProtoType.Size = new System.Drawing.Size(110, 27);
            this.lblProtoType.TabIndex = 200;
            this.lblProtoType.Text = "协议类型";
            this.lblProtoType.WordWrap = true;
            // 
            // panelComType
            // 
            this.panelComType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelComType.Controls.Add(this.comboBoxComType);
            this.panelComType.Controls.Add(this.labComType);
            this.panelComType.Location = new System.Drawing.Point(0, 31);
            this.panelComType.Margin = new System.Windows.Forms.Padding(0);
            this.panelComType.Name = "panelComType";
            this.panelComType.Size = new System.Drawing.Size(388, 31);
            this.panelComType.TabIndex = 206;
            // 
            // comboBoxComType
            // 
            this.comboBoxComType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxComType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxComType.FormattingEnabled = true;
            this.comboBoxComType.Location = new System.Drawing.Point(175, 6);
            this.comboBoxComType.Name = "comboBoxComType";
            this.comboBoxComType.Size = new System.Drawing.Size(210, 25);
            this.comboBoxComType.TabIndex = 201;
            // 
            // labComType
            // 
            this.labComType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labComType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labComType.Location = new System.Drawing.Point(1, 1);
            this.labComType.Name = "labComType";
            this.labComType.Size = new System.Drawing.Size(88, 27);
            this.labComType.TabIndex = 202;
            this.labComType.Text = "UDP/TCP";
            this.labComType.WordWrap = true;
            // 
            // panelCSType
            // 
            this.panelCSType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCSType.Controls.Add(this.comboBoxCSType);
            this.panelCSType.Controls.Add(this.lblCSType);
            this.panelCSType.Location = new System.Drawing.Point(0, 62);
            this.panelCSType.Margin = new System.Windows.Forms.Padding(0);
            this.panelCSType.Name = "panelCSType";
            this.panelCSType.Size = new System.Drawing.Size(388, 31);
            this.panelCSType.TabIndex = 207;
            // 
            // comboBoxCSType
            // 
            this.comboBoxCSType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCSType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCSType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCSType.FormattingEnabled = true;
            this.comboBoxCSType.Location = new System.Drawing.Point(175, 5);
            this.comboBoxCSType.Name = "comboBoxCSType";
            this.comboBoxCSType.Size = new System.Drawing.Size(210, 25);
            this.comboBoxCSType.TabIndex = 203;
            // 
            // lblCSType
            // 
            this.lblCSType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCSType.Location = new System.Drawing.Point(1, 1);
            this.lblCSType.Name = "lblCSType";
            this.lblCSType.Size = new System.Drawing.Size(88, 27);
            this.lblCSType.TabIndex = 204;
            this.lblCSType.Text = "C/S";
            this.lblCSType.WordWrap = true;
            // 
            // panelIP
            // 
            this.panelIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIP.Controls.Add(this.txtIP);
            this.panelIP.Controls.Add(this.lblIP);
            this.panelIP.Location = new System.Drawing.Point(0, 93);
            this.panelIP.Margin = new System.Windows.Forms.Padding(0);
            this.panelIP.Name = "panelIP";
            this.panelIP.Size = new System.Drawing.Size(388, 31);
            this.panelIP.TabIndex = 207;
            // 
            // txtIP
            // 
            this.txtIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtIP.Location = new System.Drawing.Point(175, 4);
            this.txtIP.MaxLength = 65536;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(210, 23);
            this.txtIP.TabIndex = 77;
            this.txtIP.Text = "127.0.0.1";
            this.txtIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIP.TextEncode")));
            // 
            // lblIP
            // 
            this.lblIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIP.Location = new System.Drawing.Point(1, 1);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(61, 27);
            this.lblIP.TabIndex = 196;
            this.lblIP.Text = "IP";
            this.lblIP.WordWrap = true;
            // 
            // panelPort
            // 
            this.panelPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPort.Controls.Add(this.txtPort);
            this.panelPort.Controls.Add(this.lblPort);
            this.panelPort.Location = new System.Drawing.Point(0, 124);
            this.panelPort.Margin = new System.Windows.Forms.Padding(0);
            this.panelPort.Name = "panelPort";
            this.panelPort.Size = new System.Drawing.Size(388, 31);
            this.panelPort.TabIndex = 207;
            // 
            // txtPort
            // 
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPort.Location = new System.Drawing.Point(175, 4);
            this.txtPort.Max = 4294967295D;
            this.txtPort.MaxLength = 10;
            this.txtPort.Min = 0D;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(210, 23);
            this.txtPort.TabIndex = 85;
            this.txtPort.Text = "80";
            this.txtPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPort.TextEncode")));
            this.txtPort.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblPort
            // 
            this.lblPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPort.Location = new System.Drawing.Point(1, 1);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(110, 27);
            this.lblPort.TabIndex = 197;
            this.lblPort.Text = "端口号";
            this.lblPort.WordWrap = true;
            // 
            // panelDevAddr
            // 
            this.panelDevAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDevAddr.Controls.Add(this.txtDevAddr);
            this.panelDevAddr.Controls.Add(this.lblDevAddr);
            this.panelDevAddr.Location = new System.Drawing.Point(0, 155);
            this.panelDevAddr.Margin = new System.Windows.Forms.Padding(0);
            this.panelDevAddr.Name = "panelDevAddr";
            this.panelDevAddr.Size = new System.Drawing.Size(388, 31);
            this.panelDevAddr.TabIndex = 207;
            // 
            // txtDevAddr
            // 
            this.txtDevAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDevAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevAddr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevAddr.Location = new System.Drawing.Point(175, 4);
            this.txtDevAddr.Max = 4294967295D;
            this.txtDevAddr.MaxLength = 10;
            this.txtDevAddr.Min = 0D;
            this.txtDevAddr.Name = "txtDevAddr";
            this.txtDevAddr.Size = new System.Drawing.Size(210, 23);
            this.txtDevAddr.TabIndex = 199;
            this.txtDevAddr.Text = "1";
            this.txtDevAddr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevAddr.TextEncode")));
            this.txtDevAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblDevAddr
            // 
            this.lblDevAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDevAddr.Location = new System.Drawing.Point(1, 1);
            this.lblDevAddr.Name = "lblDevAddr";
            this.lblDevAddr.Size = new System.Drawing.Size(110, 27);
            this.lblDevAddr.TabIndex = 200;
            this.lblDevAddr.Text = "外部设备地址";
            this.lblDevAddr.WordWrap = true;
            // 
            // panelCommInterval
            // 
            this.panelCommInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCommInterval.Controls.Add(this.txtFrameCommInterval);
            this.panelCommInterval.Controls.Add(this.lblFrameCommInterval);
            this.panelCommInterval.Location = new System.Drawing.Point(0, 186);
            this.panelCommInterval.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommInterval.Name = "panelCommInterval";
            this.panelCommInterval.Size = new System.Drawing.Size(388, 31);
            this.panelCommInterval.TabIndex = 207;
            // 
            // txtFrameCommInterval
            // 
            this.txtFrameCommInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrameCommInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFrameCommInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFrameCommInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFrameCommInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFrameCommInterval.Location = new System.Drawing.Point(175, 4);
            this.txtFrameCommInterval.Max = 4294967295D;
            this.txtFrameCommInterval.MaxLength = 10;
            this.txtFrameCommInterval.Min = 0D;
            this.txtFrameCommInterval.Name = "txtFrameCommInterval";
            this.txtFrameCommInterval.Size = new System.Drawing.Size(210, 23);
            this.txtFrameCommInterval.TabIndex = 199;
            this.txtFrameCommInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFrameCommInterval.TextEncode")));
            // 
            // lblFrameCommInterval
            // 
            this.lblFrameCommInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFrameCommInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrameCommInterval.Location = new System.Drawing.Point(1, 1);
            this.lblFrameCommInterval.Name = "lblFrameCommInterval";
            this.lblFrameCommInterval.Size = new System.Drawing.Size(120, 27);
            this.lblFrameCommInterval.TabIndex = 200;
            this.lblFrameCommInterval.Text = "相邻帧通讯间隔(ms)";
            this.lblFrameCommInterval.WordWrap = true;
            // 
            // panelCommTimeout
            // 
            this.panelCommTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCommTimeout.Controls.Add(this.txtCommTimeout);
            this.panelCommTimeout.Controls.Add(this.lblCommTimeout);
            this.panelCommTimeout.Location = new System.Drawing.Point(0, 217);
            this.panelCommTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommTimeout.Name = "panelCommTimeout";
            this.panelCommTimeout.Size = new System.Drawing.Size(388, 31);
            this.panelCommTimeout.TabIndex = 207;
            // 
            // txtCommTimeout
            // 
            this.txtCommTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCommTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCommTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCommTimeout.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCommTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCommTimeout.Location = new System.Drawing.Point(175, 4);
            this.txtCommTimeout.Max = 4294967295D;
            this.txtCommTimeout.MaxLength = 4;
            this.txtCommTimeout.Min = 0D;
            this.txtCommTimeout.Name = "txtCommTimeout";
            this.txtCommTimeout.Size = new System.Drawing.Size(210, 23);
            this.txtCommTimeout.TabIndex = 199;
            this.txtCommTimeout.Text = "300";
            this.txtCommTimeout.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCommTimeout.TextEncode")));
            // 
            // lblCommTimeout
            // 
            this.lblCommTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCommTimeout.Location = new System.Drawing.Point(1, 1);
            this.lblCommTimeout.Name = "lblCommTimeout";
            this.lblCommTimeout.Size = new System.Drawing.Size(110, 27);
            this.lblCommTimeout.TabIndex = 200;
            this.lblCommTimeout.Text = "回复超时时间(ms)";
            this.lblCommTimeout.WordWrap = true;
            // 
            // panelRepeactReadNum
            // 
            this.panelRepeactReadNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRepeactReadNum.Controls.Add(this.txtRepeactReadNum);
            this.panelRepeactReadNum.Controls.Add(this.lblRepeactReadNum);
            this.panelRepeactReadNum.Location = new System.Drawing.Point(0, 248);
            this.panelRepeactReadNum.Margin = new System.Windows.Forms.Padding(0);
            this.panelRepeactReadNum.Name = "panelRepeactReadNum";
            this.panelRepeactReadNum.Size = new System.Drawing.Size(388, 31);
            this.panelRepeactReadNum.TabIndex = 207;
            // 
            // txtRepeactReadNum
            // 
            this.txtRepeactReadNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRepeactReadNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRepeactReadNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepeactReadNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRepeactReadNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRepeactReadNum.Location = new System.Drawing.Point(175, 4);
            this.txtRepeactReadNum.Max = 4294967295D;
            this.txtRepeactReadNum.MaxLength = 10;
            this.txtRepeactReadNum.Min = 0D;
            this.txtRepeactReadNum.Name = "txtRepeactReadNum";
            this.txtRepeactReadNum.Size = new System.Drawing.Size(210, 23);
            this.txtRepeactReadNum.TabIndex = 199;
            this.txtRepeactReadNum.Text = "4";
            this.txtRepeactReadNum.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRepeactReadNum.TextEncode")));
            this.txtRepeactReadNum.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblRepeactReadNum
            // 
            this.lblRepeactReadNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepeactReadNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRepeactReadNum.Location = new System.Drawing.Point(1, 1);
            this.lblRepeactReadNum.Name = "lblRepeactReadNum";
            this.lblRepeactReadNum.Size = new System.Drawing.Size(110, 27);
            this.lblRepeactReadNum.TabIndex = 200;
            this.lblRepeactReadNum.Text = "回复超时次数";
            this.lblRepeactReadNum.WordWrap = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(243, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(69, 324);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AddAdapterPlcWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(440, 379);
            this.Controls.Add(this.paneBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAdapterPlcWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加PLC";
            this.Load += new System.EventHandler(this.AddAdapterPlcWnd_Load);
            this.paneBody.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelPlcRemark.ResumeLayout(false);
            this.panelPlcRemark.PerformLayout();
            this.panelProtoType.ResumeLayout(false);
            this.panelComType.ResumeLayout(false);
            this.panelCSType.ResumeLayout(false);
            this.panelIP.ResumeLayout(false);
            this.panelIP.PerformLayout();
            this.panelPort.ResumeLayout(false);
            this.panelPort.PerformLayout();
            this.panelDevAddr.ResumeLayout(false);
            this.panelDevAddr.PerformLayout();
            this.panelCommInterval.ResumeLayout(false);
            this.panelCommInterval.PerformLayout();
            this.panelCommTimeout.ResumeLayout(false);
            this.panelCommTimeout.PerformLayout();
            this.panelRepeactReadNum.ResumeLayout(false);
            this.panelRepeactReadNum.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel paneBody;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelProtoType;
        private System.Windows.Forms.ComboBox comboBoxProtoType;
        private DevComponents.DotNetBar.LabelX lblProtoType;
        private System.Windows.Forms.Panel panelComType;
        private System.Windows.Forms.ComboBox comboBoxComType;
        private DevComponents.DotNetBar.LabelX labComType;
        private System.Windows.Forms.Panel panelCSType;
        private System.Windows.Forms.ComboBox comboBoxCSType;
        private DevComponents.DotNetBar.LabelX lblCSType;
        private System.Windows.Forms.Panel panelIP;
        /// <summary>
        /// Free text with no numeric input type. CheckValue alone checks it with
        /// ValueValidate.IsIP.
        /// </summary>
        private CommonCtrl.LimitTextBox txtIP;
        private DevComponents.DotNetBar.LabelX lblIP;
        private System.Windows.Forms.Panel panelPort;
        private CommonCtrl.LimitTextBox txtPort;
        private DevComponents.DotNetBar.LabelX lblPort;
        private System.Windows.Forms.Panel panelDevAddr;
        private CommonCtrl.LimitTextBox txtDevAddr;
        private DevComponents.DotNetBar.LabelX lblDevAddr;
        private System.Windows.Forms.Panel panelCommInterval;
        private CommonCtrl.LimitTextBox txtFrameCommInterval;
        private DevComponents.DotNetBar.LabelX lblFrameCommInterval;
        private System.Windows.Forms.Panel panelCommTimeout;
        /// <summary>
        /// MaxLength 4 caps the reply timeout at four characters. With the default of 300, only one
        /// more digit fits.
        /// </summary>
        private CommonCtrl.LimitTextBox txtCommTimeout;
        private DevComponents.DotNetBar.LabelX lblCommTimeout;
        private System.Windows.Forms.Panel panelRepeactReadNum;
        private CommonCtrl.LimitTextBox txtRepeactReadNum;
        private DevComponents.DotNetBar.LabelX lblRepeactReadNum;
        private System.Windows.Forms.Panel panelPlcRemark;
        private CommonCtrl.LimitTextBox txtPlcRemark;
        private DevComponents.DotNetBar.LabelX lblPlcRemark;

        #endregion
    }
}
