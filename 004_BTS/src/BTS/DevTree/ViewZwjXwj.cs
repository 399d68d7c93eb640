/*
 * Shows a device's own IP, serial number and software version alongside the version of each of its
 * lower units, and lets the user change the device number. ViewZwjXwj_Load picks the data source
 * by device type: types from BTS8250 upward are read from the device info the client already
 * holds, while older types only send requests, passing this form. For those older types the fields
 * fill only through the public setters, and OnGetChlView turns the channel view into one version
 * request per occupied lower unit.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BTS.DevTree
{
	/// <summary>
	/// 查看中位机
	/// </summary>
	public partial class ViewZwjXwj : Form
	{
		/// <summary>可用</summary>
		public bool IsEnable {
			// Read only in ViewZwjXwj_Load, so it must be set before the form loads to make the
			// device number read-only.
			get { return _isEnable; }
			set { _isEnable = value; }
		} bool _isEnable = true;

		/// <summary>设备类型</summary>
		Common.DevType.type _devType;

		/// <summary>设备ID</summary>
		ushort _devID;

		/// <summary>客户端</summary>
		Network.Client _client;

		/// <summary>查看中位机</summary>
		public ViewZwjXwj(Common.DevType.type devType, ushort sDevID, Network.Client client)
		{
			InitializeComponent();

			_devType = devType;

			_devID = sDevID;

			_client = client;

			// Raises the designer's upper limit of 255 on the device-number box for BTS8330 and
			// later types.
			if (_devType >= Common.DevType.type.BTS8330) {
				txtZwjDevID.Max = 9999;
			}

			this.Icon = Common.ProgramImage.Icon;

			RefreshLanguage();
		}

		void RefreshLanguage()
		{
			this.Text = Common.Resource.Resource.setZwjAndXwj;
			this.groupPanelZwjInfo.Text = Common.Resource.Resource.zwjInfo;
			this.lblZwjDevID.Text = Common.Resource.Resource.zwjID + ":";
			this.btnSetZwjDevID.Text = Common.Resource.Resource.set;
			this.lblZwjIP.Text = Common.Resource.Resource.zwjIP + ":";
			this.lblZwjSn.Text = Common.Resource.Resource.zwjSn + ":";
			this.lblZwjVer.Text = Common.Resource.Resource.ZwjVersion + ":";
			this.groupPanelXwjInfo.Text = Common.Resource.Resource.xwjInfo;
			this.lblXwjVer.Text = Common.Resource.Resource.xwjVersion + ":";
		}

		/// <summary>更具类型禁用按键</summary>
		public void EnabledControl(Common.SystemSet.StartMode model)
		{
			// Any other start mode leaves the controls as they are; this method never re-enables
			// them.
			if (model == Common.SystemSet.StartMode.FileCopy) {
				btnSetZwjDevID.Enabled = false;
				txtZwjDevID.Enabled = false;
			}
		}

		/// <summary>载入</summary>
		void ViewZwjXwj_Load(object sender, EventArgs e)
		{
			if (!_isEnable) {
				txtZwjDevID.ReadOnly = true;
				btnSetZwjDevID.Enabled = false;
			}

			txtZwjDevID.Text = _devID.ToString();

			// The order of the checks matters: BTS8330 and later must be tested first, because
			// those types also satisfy the BTS8250 test below.
			if (_devType >= Common.DevType.type.BTS8330) {
				Common.Device dev = _client.LookForDev(_devType, _devID);
				if (dev == null) {
					// If the device or its info is missing, the form stays blank apart from the
					// device number.
					return;
				}

				txtZwjIP.Text = dev.IP;

				BTSPLUS.TRespGetDeviceInfo info = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
				if (info == null) {
					return;
				}
				txtZwjSn.Text = Common.StrChg.ByteToStr(info.DeviceInfo.SN.ToArray(), true);
				txtZwjVer.Text = Common.StrChg.ByteToStr(info.DeviceInfo.SoftVersion.ToArray(), true);

				string strXwjInfo = string.Empty;
				foreach (BTSPLUS.TProtoXwjInfo xwjInfo in info.DeviceInfo.XwjInfoList)
				{
					// Each lower unit becomes one line with a two-digit number, e.g. unit 3 gives
					// "03:" followed by its version text.
					strXwjInfo += string.Format("{0:D2}:{1}\n",
					                              xwjInfo.XwjNo,
					                              Common.StrChg.ByteToStr(xwjInfo.SoftVersion.ToArray(), true));
				}
				richTextBoxXwjVer.Text = strXwjInfo;
				return;
			} else if (_devType >= Common.DevType.type.BTS8250) {
				Common.Device dev = _client.LookForDev(_devType, _devID);
				if (dev == null) {
					return;
				}

				txtZwjIP.Text = dev.IP;

				BTSPLUS.TRespGetDeviceInfo info = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
				if (info == null) {
					return;
				}
				// Types from BTS8250 up to BTS8330 keep the same fields under DeviceInfo83 and its
				// own lower-unit record type.
				txtZwjSn.Text = Common.StrChg.ByteToStr(info.DeviceInfo83.SN.ToArray(), true);
				txtZwjVer.Text = Common.StrChg.ByteToStr(info.DeviceInfo83.SoftVersion.ToArray(), true);

				string strXwjInfo = string.Empty;
				foreach (BTSPLUS.TProtoXwjInfo83 xwjInfo in info.DeviceInfo83.XwjInfoList) {
					strXwjInfo += string.Format("{0:D2}:{1}\n",
					                            xwjInfo.XwjNo,
					                            Common.StrChg.ByteToStr(xwjInfo.SoftVersion.ToArray(), true));
				}
				richTextBoxXwjVer.Text = strXwjInfo;
				return;
			} else if (_devType < Common.DevType.type.BTS8250) {
				_client.SendGetZwjIP(_devType, _devID, this);
				_client.SendGetZwjSn(_devType, _devID, this);
				_client.SendGetZwjVer(_devType, _devID, this);
				_client.SendGetChlView(_devType, _devID, this);
			}
		}

		/// <summary>设置IP</summary>
		public void SetIP(uint nIP)
		{
			txtZwjIP.Text = Common.StrChg.GetIpFromUint32(nIP);
		}

		/// <summary>设置序列号</summary>
		public void SetSn(byte[] btSn)
		{
			txtZwjSn.Text = Common.StrChg.ByteToStr(btSn, true);
		}

		/// <summary>设置版本号</summary>
		public void SetVer(byte[] btVer)
		{
			txtZwjVer.Text = Common.StrChg.ByteToStr(btVer, true);
		}

		/// <summary>显示下位机版本</summary>
		public void OnGetChlView(byte[] btChlView)
		{
			// The view holds up to 32 slots of 8 bytes each, and a nonzero first byte marks a
			// present unit. For example, a 16-byte array whose byte 8 is nonzero checks only slots
			// 0 and 1 and requests unit 2.
			for (int i = 0; i < 32; i++) {
				if (btChlView.Count() > i * 8 
				    && btChlView[i * 8] != 0) {
					_client.SendGetXwjVer(_devType, _devID, (byte)(i + 1), this);
				}
			}
		}

		/// <summary>设置下位机版本</summary>
		public void SetXwjVer(byte btXwjID, byte[] btVer)
		{
			// Appends rather than replaces, so replies for several units accumulate in the order
			// they arrive.
			richTextBoxXwjVer.Text += string.Format("{0:D2}:", btXwjID);
			richTextBoxXwjVer.Text += Common.StrChg.ByteToStr(btVer, true);
			richTextBoxXwjVer.Text += "\n";
		}

	    /// <summary>设置中位机设备号</summary>
	    void btnSetZwjDevID_Click(object sender, EventArgs e)
		{
			ushort devID = 0;
			// Text that does not parse as a ushort is ignored silently.
			if (!ushort.TryParse(txtZwjDevID.Text, out devID)) {
				return;
			}

			//设置修改的设备号不能和当前可视设备号相同
			var list = _client.ListAllChl
					.Where(table =>
							table.DevType == _devType && table.ChlType == Common.ChlType.type.Default
							&& table.IsOnline
					).Select(table => table.DevID).ToList();
		    // The list includes this device's current number if it is online, so re-entering the
		    // same number is also rejected.
		    if (list.Contains(devID)) {
				MessageBox.Show(Common.Resource.Resource.devRepeat, 
				                Common.Resource.Resource.error, 
				                MessageBoxButtons.OK, 
				                MessageBoxIcon.Hand);
				return;
			}

			//设置修改的设备号不能有通道在运行
			int chlNum = _client.ListAllChl
					.Where(table =>
							table.DevType == _devType
							&& table.DevID == _devID 
							&& table.ChlType != Common.ChlType.type.Default
							&& table.IsRunning
					).Count();
			if (chlNum > 0) {
				MessageBox.Show(Common.Resource.Resource.devRunning, 
				                Common.Resource.Resource.error, 
				                MessageBoxButtons.OK, 
				                MessageBoxIcon.Hand);
				return;
			}

			// Sends the old and the new number, then closes without waiting for a reply.
			_client.SendSetDevID(_devType, _devID, devID);
			this.Close();
		}
	}
}
