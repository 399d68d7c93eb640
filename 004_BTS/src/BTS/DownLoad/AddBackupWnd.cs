/*
 * Collects one automatic backup task: server, device type, device, unit and channel IDs, plus the
 * settings shown by an embedded BackupSet form. Load fills the controls from Task, passes Task to
 * the BackupSet and, in Modify mode, hides the address fields and shrinks the window. Choosing a
 * server looks up its version and turns the BackupSet's Excel option on or off. OK checks the
 * input, lets BackupSet apply its settings, then writes the IDs into Task and closes with
 * DialogResult.OK. Callers set WndTypee, Task and ListSvrIP before showing the dialog, because
 * Load reads all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Common;
using Common.Resource;
using static Common.Version;
using Steps;

namespace BTS.Download
{
    public partial class AddBackupWnd : Form
    {
        public enum WndType
        {
            Add,
            Modify,
        }
        private WndType _wndType;
        public WndType WndTypee
        {
            set { _wndType = value; }
            get { return _wndType; }
        }

        /// <summary>
        /// Starts as a clone of the BackupManager default, so a new task begins with default
        /// settings; Load displays it and OK replaces it.
        /// </summary>
        private BackupParam _task = BackupManager.GetDefault().Clone();
        public BackupParam Task
        {
            set { _task = value; }
            get { return _task; }
        }

        public string SvrIP
        {
            get { return comboBoxSvrIP.Text; }
        }
        public DevType.type DeviceType
        {
            get { return DevType.TextToType(comboBoxDevType.Text); }
        }
        /// <summary>
        /// Empty or non-numeric text yields 0, because TryParse sets id to 0 when it fails; UnitID
        /// and ChlID below work the same way.
        /// </summary>
        public int DevID
        {
            get
            {
                int id = 0;
                int.TryParse(txtDevID.Text, out id);
                return id;
            }
        }
        public int UnitID
        {
            get
            {
                int id = 0;
                int.TryParse(txtUnitID.Text, out id);
                return id;
            }
        }
        public int ChlID
        {
            get
            {
                int id = 0;
                int.TryParse(txtChlID.Text, out id);
                return id;
            }
        }

        private List<string> _listSvrIP = new List<string>();
        public List<string> ListSvrIP
        {
            get { return _listSvrIP; }
            set { _listSvrIP = value; }
        }
        private Common.SysConfigParam _sysConfig;
        private BackupSet _backSet;
        public AddBackupWnd(Common.SysConfigParam sysConfig)
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            _sysConfig = sysConfig;
            _backSet = new BackupSet(sysConfig);
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.autoBackup;
            lblSvrIP.Text = Resource.svrIP;
            lblDevType.Text = Resource.devType;
            lblDevID.Text = Resource.devID;
            lblUnitID.Text = Resource.unitID;
            lblChlID.Text = Resource.chlID;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void AddBackupWnd_Load(object sender, EventArgs e)
        {
            // A Form can only be added to another control's collection once TopLevel is false;
            // Dock Fill then sizes it to the panel.
            _backSet.TopLevel = false;
            panelTask.Controls.Add(_backSet);
            _backSet.Dock = DockStyle.Fill;
            _backSet.Show();
 
            foreach (DevType.type devType in DevType.HisSearchDevType)
            {
                comboBoxDevType.Items.Add(DevType.Text(devType));
            }
            comboBoxDevType.Text = DevType.Text(_task.DeviceType);

            // A zero ID is shown as an empty box rather than "0", so in Add mode an unset device
            // ID is caught by the empty check in btnOK_Click.
            if (_task.DevID != 0)
            {
                txtDevID.Text = _task.DevID.ToString();
            }
            else
            {
                txtDevID.Text = string.Empty;
            }

            if (_task.UnitIDDisplay != 0)
            {
                txtUnitID.Text = _task.UnitIDDisplay.ToString();
            }
            else
            {
                txtUnitID.Text = string.Empty;
            }

            if (_task.ChlIDDisplay != 0)
            {
                txtChlID.Text = _task.ChlIDDisplay.ToString();
            }
            else
            {
                txtChlID.Text = string.Empty;
            }

            _backSet.Set(_task);

            // The height shrinks by the distance from the server label to the panel; the panel and
            // buttons are anchored to the bottom, so they move up into the space left by the
            // hidden fields.
            if (_wndType == WndType.Modify)
            {
                lblSvrIP.Visible = false;
                comboBoxSvrIP.Visible = false;
                lblDevType.Visible = false;
                comboBoxDevType.Visible = false;
                lblDevID.Visible = false;
                txtDevID.Visible = false;
                lblUnitID.Visible = false;
                txtUnitID.Visible = false;
                lblChlID.Visible = false;
                txtChlID.Visible = false;

                // 窗口压缩
                Height = Height - (panelTask.Location.Y - lblSvrIP.Location.Y);
            }
            
            // In Modify mode the list holds only the task's own server. Setting SelectedIndex to 0
            // raises comboBoxSvrIP_SelectedIndexChanged, which sets the Excel option for that
            // server.
            if (_wndType == WndType.Modify)
            {
                comboBoxSvrIP.Items.Add(_task.SvrIP);
                comboBoxSvrIP.SelectedIndex = 0;
                return;
            }

            foreach (string strIP in _listSvrIP)
            {
                comboBoxSvrIP.Items.Add(strIP);
            }
            comboBoxSvrIP.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only Add mode checks the server and device ID, because Modify mode hides those
            // fields and keeps the task's existing values.
            if (_wndType == WndType.Add)
            {
                if (string.IsNullOrWhiteSpace(comboBoxSvrIP.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblSvrIP.Text));
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtDevID.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblDevID.Text));
                    return;
                }
            }

            // BackupSet checks its own fields and builds its own BackupParam; when it returns
            // false the dialog stays open and Task is left unchanged.
            if (!_backSet.OnApply())
            {
                return;
            }

            // Task is replaced by the BackupSet's object, and the device fields read from this
            // dialog are written on top of it.
            _task = _backSet.BackupParam;
            _task.DeviceType = DeviceType;
            _task.DevID = DevID;
            // For types ordered at or after CA, unit and channel merge into one channel number.
            // For example, UnitID 2 and ChlID 3 give (2-1)*8+3 = 11, and UnitID 0 keeps ChlID as
            // it is. UnitID is not assigned in this branch.
            if (DeviceType >= Common.DevType.type.CA)
            {
                _task.ChlID = UnitID > 0 ? (UnitID - 1) * 8 + ChlID : ChlID;
            }
            else
            {
                _task.UnitID = UnitID;
                _task.ChlID = ChlID;
            }

            this.Close();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBoxDevType_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both version lookups use the selected server text. Any exception is logged and leaves
        /// the Excel option as it was.
        /// </summary>
        private void comboBoxSvrIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ServerVersion svrVer = Common.MySql.GetSvrVersion(comboBoxSvrIP.Text, false);
                string strVer = Common.MySql.GetSvrVersionStr(comboBoxSvrIP.Text, false);
                if (AllowDownloadNdc(svrVer, strVer))
                {
                    _backSet.SetEnableExcel(true);
                }
                else
                {
                    _backSet.SetEnableExcel(false);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("comboBoxSvrIP_SelectedIndexChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Servers below the threshold version are never allowed. At exactly that version the build
        /// date must be on or after one cutoff day, and above it on or after an earlier cutoff.
        /// When SvrData fails it returns DateTime.MinValue, so the difference is negative and the
        /// result is false; an exception also gives false.
        /// </summary>
        private bool AllowDownloadNdc(ServerVersion svrVer, string strVerStr)
        {
            bool bAllow = false;

            try
            {
                if (svrVer < ServerVersion.V5_1_0_1888_Yang_JALRITRA) // 小于最低版本
                {
                    bAllow = false;
                }
                else if (svrVer == ServerVersion.V5_1_0_1888_Yang_JALRITRA)
                {
                    DateTime validData = new DateTime(2020, 03, 31); // 服务器版本为1888时，服务器版本日期不早于2020.03.31才支持备份
                    DateTime svrData = SvrData(strVerStr);
                    if ((svrData - validData).TotalDays >= 0)
                    {
                        bAllow = true;
                    }
                    else
                    {
                        bAllow = false;
                    }
                }
                else
                {
                    DateTime validData = new DateTime(2020, 01, 09); // 服务器版本高于1888时，服务器版本日期不早于2020.01.09才支持备份
                    DateTime svrData = SvrData(strVerStr);
                    if ((svrData - validData).TotalDays >= 0)
                    {
                        bAllow = true;
                    }
                    else
                    {
                        bAllow = false;
                    }
                }
            }
            catch(Exception)
            {
                bAllow = false;
            }

            return bAllow;
        }

        /// <summary>
        /// Reads the last parenthesised part of the version text as year.month.day; for example
        /// "x(12.5.7)" gives year 12, month 5, day 7. It returns DateTime.MinValue when the text is
        /// blank, a bracket is missing, '(' is at index 0 or comes after ')', there are not exactly
        /// three parts, or a part is not an integer.
        /// </summary>
        private DateTime SvrData(string strSvrVer)
        {
            DateTime errTime = DateTime.MinValue;

            if (string.IsNullOrWhiteSpace(strSvrVer))
            {
                return errTime;
            }

            int IdxMin = strSvrVer.LastIndexOf('(');
            int IdxMax = strSvrVer.LastIndexOf(')');
            if(IdxMin<=0 || IdxMax<=0 || IdxMin>=IdxMax)
            {
                return errTime;
            }

            string strData = strSvrVer.Substring(IdxMin + 1, IdxMax - IdxMin - 1);
            string[] strArr = strData.Split('.');
            if(strArr.Count()!=3)
            {
                return errTime;
            }

            int year = 0;
            int month = 0;
            int day = 0;

            if(!int.TryParse(strArr[0], out year))
            {
                return errTime;
            }
            if (!int.TryParse(strArr[1], out month))
            {
                return errTime;
            }
            if (!int.TryParse(strArr[2], out day))
            {
                return errTime;
            }

            // An out-of-range month or day throws ArgumentOutOfRangeException here;
            // AllowDownloadNdc catches it and treats it as not allowed.
            return new DateTime(year, month, day);
        }
    }
}
