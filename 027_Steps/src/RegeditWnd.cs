/*
 * Shows the machine serial and the stored registration when the window loads, and on OK stores a
 * typed code in the current user's registry. LoadRegedit and SaveRegedit share KeyPath and the
 * value names RegeditCode and RegeditDate, so a change to one must be made in both. Both are
 * static, so other code can read or store a registration without opening the window. ShowState
 * reads the registry again on every call, so the label shows what is stored, not what was typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Microsoft.Win32;
using Regedit;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// The registration window of the client: shows this machine's serial code (to ask the maker for
    /// a registration code), the registration in force and what it covers, and takes a registration
    /// code. A code is stored only when Regedit's own check (BTSRegedit.IsRegeditCodeValid) accepts
    /// it, in the place the main window reads it from (HKEY_CURRENT_USER\SOFTWARE\BRAMEDOR\
    /// BTSClient8.0, RegeditCode and RegeditDate); nothing here makes or passes a code.
    /// </summary>
    public class RegeditWnd : Form
    {
        /// <summary>
        /// Read by LoadRegedit with OpenSubKey and written by SaveRegedit with CreateSubKey, which
        /// creates the key when it is missing.
        /// </summary>
        private const string KeyPath = @"SOFTWARE\BRAMEDOR\BTSClient8.0";

        /// <summary>
        /// Only ShowState reads it: it prints the mode's name and looks up the mode's int value in
        /// the registration's StartMode.
        /// </summary>
        private SystemSet.StartMode _startMode;

        public RegeditWnd(SystemSet.StartMode startMode)
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            _startMode = startMode;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }

        /// <summary>
        /// The registration stored for this user; an empty one when there is none.
        /// </summary>
        public static BTSRegedit LoadRegedit()
        {
            // A value that is missing or can't be read stays as a new BTSRegedit has it. With no
            // key the object is returned untouched, a missing value reads as an empty string, and
            // a date that TryParse rejects leaves RegeditTime alone.
            BTSRegedit regedit = new BTSRegedit();
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
                {
                    if (key == null)
                    {
                        return regedit;
                    }
                    regedit.RegeditCode = Convert.ToString(key.GetValue("RegeditCode", ""));
                    DateTime time;
                    if (DateTime.TryParse(Convert.ToString(key.GetValue("RegeditDate", "")), out time))
                    {
                        regedit.RegeditTime = time;
                    }
                }
            }
            catch (Exception ex)
            {
                // Registry errors are logged, not thrown, and the object is returned with whatever
                // was read before the failure.
                LogFile.LogErr(ex.ToString());
            }
            return regedit;
        }

        /// <summary>
        /// Stores a registration code Regedit accepts, registered now; false (nothing stored) for any
        /// other code.
        /// </summary>
        public static bool SaveRegedit(string code)
        {
            if (!BTSRegedit.IsRegeditCodeValid(code))
            {
                return false;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("RegeditCode", code);
                // The moment of saving becomes RegeditDate, written as text that LoadRegedit reads
                // back with DateTime.TryParse.
                key.SetValue("RegeditDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return true;
        }

        private void ShowState()
        {
            BTSRegedit regedit = LoadRegedit();
            if (!regedit.IsRegedited)
            {
                lblState.Text = Resource.Resource.unregistered;
                return;
            }
            // Example: with UsedMonths 12 and a start mode the registration lists, the label shows
            // the date, then "+12M", then the mode's name and the yes text, with the time-out mark
            // appended after it when it applies.
            lblState.Text = string.Format("{0:yyyy-MM-dd} +{1}M, {2}: {3}", regedit.RegeditTime, regedit.UsedMonths, _startMode,
                regedit.StartMode.Contains((int)_startMode) ? Resource.Resource.yes : Resource.Resource.no);
            if (regedit.TimeOut)
            {
                lblState.Text += " (time out)";
            }
        }

        private void RegeditWnd_Load(object sender, EventArgs e)
        {
            // Computed on every Load from the CPU and disk volume readings joined into one string;
            // a null result shows as an empty box.
            string serial = RegeditMachine.GenerateSerialCode(RegeditMachine.getCpu() + RegeditMachine.GetDiskVolumeSerialNumber());
            txtSerial.Text = serial ?? "";
            ShowState();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Surrounding blanks are dropped, so they reach neither the check nor the registry.
            string code = txtCode.Text.Trim();
            try
            {
                if (!SaveRegedit(code))
                {
                    MessageBox.Show(Resource.Resource.unregistered, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // On success the label is refreshed from the registry before the window closes with
            // OK, which tells the caller that a code was stored; a refused code or a registry
            // error leaves the window open.
            ShowState();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel's DialogResult is Cancel, so closing here reports Cancel to ShowDialog.
            Close();
        }

        private IContainer components = null;
        private Label lblSerial;
        private TextBox txtSerial;
        private Label lblCode;
        private TextBox txtCode;
        private Label lblState;
        private Button btnOK;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSerial = new Label();
            this.txtSerial = new TextBox();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.lblState = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new Point(20, 24);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Text = "Serial code";
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new Point(110, 20);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.ReadOnly = true;
            this.txtSerial.Size = new Size(300, 21);
            this.txtSerial.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(20, 60);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Registration code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new Point(110, 56);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(300, 21);
            this.txtCode.TabIndex = 1;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new Point(20, 96);
            this.lblState.Name = "lblState";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(234, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(335, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // RegeditWnd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(430, 166);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblSerial);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegeditWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Regedit";
            this.Load += new EventHandler(this.RegeditWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
