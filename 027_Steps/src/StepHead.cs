using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Nda;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// The head panel of a channel's step view: the versions of the server, the device (zwj), the
    /// channel's lower unit (xwj) and its aux lower unit, and the serial numbers of the device and
    /// its lower units. The view hands it to the client's version and SN requests (as the object
    /// the reply names), and the main window passes each reply on to it (OnGetVersionInfo,
    /// OnGetZwjSn, OnGetXwjSn). Written from those callers; the SN link opens ViewSnInfo.
    /// </summary>
    public class StepHead : UserControl
    {
        private NdaDefine.NdaZwjSn _zwjSn;
        private bool _hasZwjSn = false;
        private List<NdaDefine.NdaXwjSn> _listXwjSn = new List<NdaDefine.NdaXwjSn>();

        private Label labelSvrVer;
        private Label labelDevVer;
        private Label labelXwjVer;
        private Label labelAuxXwjVer;
        private LinkLabel linkLabelSn;

        public StepHead()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            labelSvrVer.Text = Resource.ServerVersion + ":";
            labelDevVer.Text = Resource.ZwjVersion + ":";
            labelXwjVer.Text = Resource.xwjVersion + ":";
            labelAuxXwjVer.Text = Resource.AuxXwjVersion + ":";
            linkLabelSn.Text = Resource.zwjxwjInfo;
        }

        /// <summary>
        /// The channel's versions as the main window put them together from the reply (server
        /// version text, the device's and lower units' versions it knows).
        /// </summary>
        public void OnGetVersionInfo(NdaDefine.NdaVersionInfo info, string svrVer, string devVer, string xwjVer, string auxXwjVer)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => OnGetVersionInfo(info, svrVer, devVer, xwjVer, auxXwjVer)));
                return;
            }
            // Where the device list does not know a version, the reply's own text stands in.
            if (string.IsNullOrWhiteSpace(devVer) && info.btZwjVer != null)
            {
                devVer = StrChg.ByteToStr(info.btZwjVer, true);
            }
            if (string.IsNullOrWhiteSpace(xwjVer) && info.btMainXwjVer != null)
            {
                xwjVer = StrChg.ByteToStr(info.btMainXwjVer, true);
            }
            labelSvrVer.Text = Resource.ServerVersion + ": " + svrVer;
            labelDevVer.Text = Resource.ZwjVersion + ": " + devVer;
            labelXwjVer.Text = Resource.xwjVersion + ": " + xwjVer;
            labelAuxXwjVer.Text = Resource.AuxXwjVersion + ": " + auxXwjVer;
        }

        /// <summary>
        /// The device's serial number record.
        /// </summary>
        public void OnGetZwjSn(NdaDefine.NdaZwjSn sn)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => OnGetZwjSn(sn)));
                return;
            }
            _zwjSn = sn;
            _hasZwjSn = true;
            linkLabelSn.Enabled = true;
        }

        /// <summary>
        /// The serial number records of the lower units.
        /// </summary>
        public void OnGetXwjSn(List<NdaDefine.NdaXwjSn> listSn)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => OnGetXwjSn(listSn)));
                return;
            }
            _listXwjSn = listSn ?? new List<NdaDefine.NdaXwjSn>();
            linkLabelSn.Enabled = true;
        }

        private void linkLabelSn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                NdaDefine.NdaZwjSn zwjSn = _hasZwjSn ? _zwjSn : new NdaDefine.NdaZwjSn();
                using (ViewSnInfo wnd = new ViewSnInfo(zwjSn, _listXwjSn))
                {
                    wnd.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void InitializeComponent()
        {
            this.labelSvrVer = new System.Windows.Forms.Label();
            this.labelDevVer = new System.Windows.Forms.Label();
            this.labelXwjVer = new System.Windows.Forms.Label();
            this.labelAuxXwjVer = new System.Windows.Forms.Label();
            this.linkLabelSn = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // labelSvrVer
            // 
            this.labelSvrVer.AutoSize = true;
            this.labelSvrVer.Location = new System.Drawing.Point(6, 6);
            this.labelSvrVer.Name = "labelSvrVer";
            // 
            // labelDevVer
            // 
            this.labelDevVer.AutoSize = true;
            this.labelDevVer.Location = new System.Drawing.Point(6, 26);
            this.labelDevVer.Name = "labelDevVer";
            // 
            // labelXwjVer
            // 
            this.labelXwjVer.AutoSize = true;
            this.labelXwjVer.Location = new System.Drawing.Point(300, 6);
            this.labelXwjVer.Name = "labelXwjVer";
            // 
            // labelAuxXwjVer
            // 
            this.labelAuxXwjVer.AutoSize = true;
            this.labelAuxXwjVer.Location = new System.Drawing.Point(300, 26);
            this.labelAuxXwjVer.Name = "labelAuxXwjVer";
            // 
            // linkLabelSn
            // 
            this.linkLabelSn.AutoSize = true;
            this.linkLabelSn.Enabled = false;
            this.linkLabelSn.Location = new System.Drawing.Point(600, 6);
            this.linkLabelSn.Name = "linkLabelSn";
            this.linkLabelSn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSn_LinkClicked);
            // 
            // StepHead
            // 
            this.Controls.Add(this.labelSvrVer);
            this.Controls.Add(this.labelDevVer);
            this.Controls.Add(this.labelXwjVer);
            this.Controls.Add(this.labelAuxXwjVer);
            this.Controls.Add(this.linkLabelSn);
            this.Name = "StepHead";
            this.Size = new System.Drawing.Size(760, 48);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
