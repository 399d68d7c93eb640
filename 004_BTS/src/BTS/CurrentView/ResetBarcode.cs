/*
 * Shows one row per channel barcode in a grid, lets the user edit barcodes or import them from a
 * text file, and on OK writes them to the MySQL server and refreshes the view list. Load fills the
 * grid from ListBarcode and picks the input rules from SysConfig. CellValidating enforces length
 * and uniqueness per edit. OK requires a password check, then writes row i into ListBarcode[i] and
 * the database, so the row order set up in Load must still match the list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using Network;
using Common;
using CommonCtrl;
using Common.Resource;
using static Common.StepXml;
using static Common.BTSConstAndFunction;

namespace BTS.CurrentView
{
    public partial class ResetBarcode : Form
    {
        /// <summary>
        /// Set by the caller before the form is shown; Load reads it once, and OK writes the edited
        /// barcodes back into these same objects.
        /// </summary>
        private List<BarcodeDefine> _listBarcode = new List<BarcodeDefine>();
        /// <summary>
        /// Supplies sysSet.AllowSmallLetterBarcode and sysSet.BarcodeLength, both read in Load,
        /// with BarcodeLength read again on every edit.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();

        public List<BarcodeDefine> ListBarcode { get => _listBarcode; set => _listBarcode = value; }
        public SysConfigParam SysConfig { get => _sysConfig; set => _sysConfig = value; }

        public ResetBarcode()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            Text = Resource.resetBarcode;
            colIndex.HeaderText = Resource.index;
            colChl.HeaderText = Resource.chl;
            colBarcode.HeaderText = Resource.barcode;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// btnOK_Click and UpdateBarcode use it for the user name, server address and server
        /// version without a null check, so it must be set before OK is pressed.
        /// </summary>
        private Client _client;
        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// Optional; when null, the database is still updated but no view is refreshed.
        /// </summary>
        private ViewList _wndViewList = null;
        public ViewList WndViewList
        {
            get { return _wndViewList; }
            set { _wndViewList = value; }
        }

        /// <summary>
        /// True while Load writes cell values, so CellValidating skips its checks during that fill.
        /// </summary>
        private bool _isLoading;

        private void ResetBarcode_Load(object sender, EventArgs e)
        {
            _isLoading = true;
            // Sets the row count first so rows can be indexed by position; row i always mirrors
            // _listBarcode[i].
            dataGridView1.RowCount = _listBarcode.Count;
            for (int i = 0; i < _listBarcode.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                BarcodeDefine chl = _listBarcode[i];
                row.Cells[colIndex.Index].Value = row.Index + 1;
                // The channel text joins device, unit and channel ids, e.g. 1, 2 and 5 give
                // "1-2-5".
                row.Cells[colChl.Index].Value = string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitID, chl.ChlID);
                row.Cells[colBarcode.Index].Value = chl.Barcode;
            }

            // When lowercase is not allowed, the column switches to a whitelist pattern; otherwise
            // it uses the same list of forbidden characters as the designer and the import.
            if (!_sysConfig.sysSet.AllowSmallLetterBarcode)
            {
                colBarcode.TextInputType = LimitTextBox.InputType.AllowExceptionChar;
                colBarcode.RegexValue = "^[A-Z0-9+-+---_ ]+$";
            }
            else
            {
                colBarcode.TextInputType = LimitTextBox.InputType.DisallowExceptionChar;
                colBarcode.RegexValue = "^\\/:*?\"<>|";
            }
            // A BarcodeLength of 0 means no length limit; any other value caps typing at that many
            // characters.
            if (_sysConfig.sysSet.BarcodeLength != 0)
            {
                colBarcode.MaxInputLength = (int)_sysConfig.sysSet.BarcodeLength;
            }
            _isLoading = false;
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex != colBarcode.Index)
                {
                    return;
                }
                if (_isLoading)
                {
                    return;
                }

                // Empty or blank input is accepted, which lets a channel's barcode be cleared.
                string yiBarcode = e.FormattedValue.ToString().Trim();
                if (!String.IsNullOrWhiteSpace(yiBarcode))
                {
                    // The length must match exactly, not just stay under the cap. With
                    // BarcodeLength 10 and input "ABC", the tip reports 10 and 3, and cancelling
                    // keeps the user in the cell.
                    if (_sysConfig.sysSet.BarcodeLength != 0 && yiBarcode.Length != (long)_sysConfig.sysSet.BarcodeLength)
                    {
                        ShowTip(String.Format(Resource2.barcodeLengthErr, _sysConfig.sysSet.BarcodeLength, yiBarcode.Length));
                        e.Cancel = true;
                        return;
                    }
                    // Compares the trimmed input with the stored value of every other row, so a
                    // barcode can appear in only one row.
                    for (int i = 0; i < dataGridView1.RowCount; i++)
                    {
                        DataGridViewRow row = dataGridView1.Rows[i];
                        if (row.Cells[colBarcode.Name].Value != null && i != e.RowIndex)
                        {
                            if (yiBarcode == row.Cells[colBarcode.Name].Value.ToString())
                            {
                                ShowTip(Resource.barcodeExist);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ResetBarcode.dataGridView1_CellValidating {0}", ex.ToString()));
            }
        }

        private void ShowTip(string str)
        {
            // Shown modeless with Timer 1000, so validation continues without waiting for the tip
            // to be closed.
            Tip tipDialog = new Tip();
            tipDialog.TipMsg = str;
            tipDialog.Timer = 1000;
            tipDialog.Show();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a password check for the logged-in user, limited to the ResetBarcode
                // permission; cancelling leaves nothing written.
                UserLogin userLoginDialog = new UserLogin(_client, StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                userLoginDialog.PopedomTypeList.Add(UserManager.type.ResetBarcode);
                if (userLoginDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // If UpdateBarcode throws partway, rows before it are already written, the action
                // log is skipped and the window stays open.
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    DataGridViewRow row = dataGridView1.Rows[i];
                    BarcodeDefine chl = _listBarcode[i];
                    UpdateBarcode(row, chl);
                }

                LogAction.WriteLine(LogAction.LogType.ResetBarcode, userLoginDialog.UserName, "", _listBarcode);
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ResetBarcode.btnOK_Click {0}", ex.ToString()));
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the row's trimmed barcode into chl, or "" for an empty cell. It then updates the
        /// records matching the device uid, unit, channel and test id. A failure is logged and
        /// thrown on, so OK shows it and keeps the window open.
        /// </summary>
        private void UpdateBarcode(DataGridViewRow row, BarcodeDefine chl)
        {
            try
            {
                if (row.Cells[this.colBarcode.Index].Value != null)
                {
                    chl.Barcode = row.Cells[this.colBarcode.Index].Value.ToString().Trim();
                }
                else
                {
                    chl.Barcode = "";
                }
                // Both branches share this condition. Each row matches one channel's record for
                // one test, with FormResult used as the test id.
                string condition = " set battery_code = '" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(chl.Barcode)
                    + "' where dev_uid = " + ValueValidate.MakeDevUid(chl.DevType, (int)chl.DevID)
                    + " and unit_id = " + chl.UnitID
                    + " and chl_id = " + chl.ChlID
                    + " and test_id = " + chl.FormResult;
                // Servers older than MYSQL_TABLE_VER_2 keep the barcode in a current table and a
                // history table; newer ones use the test table plus a history table found per
                // channel.
                if (_client.SvrVersion < (uint)STEP_XML_VER.MYSQL_TABLE_VER_2)
                {
                    string upSQLHistory = "update " + BTSLibDBTableName.GetBarcodeCurrentTableName() + condition;
                    MySqlHelper.ExecuteNonQuery(_client.SvrIP, upSQLHistory);
                    upSQLHistory = "update " + BTSLibDBTableName.GetBarcodeHistoryTableName() + condition;
                    MySqlHelper.ExecuteNonQuery(_client.SvrIP, upSQLHistory);

                }
                else
                {
                    string upSQLHistory = "update " + BTSLibDBTableName.GetTestTableName() + condition;
                    // UInt32.Parse throws when FormResult is not numeric, and that failure reaches
                    // the OK handler.
                    string lastTestTableName = Common.MySql.LookForTableName(_client.SvrIP, (DevType.type)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, UInt32.Parse(chl.FormResult));
                    // If no table is found, neither table is updated and the view list is not
                    // refreshed for this channel.
                    if (string.IsNullOrWhiteSpace(lastTestTableName))
                    {
                        return;
                    }
                    MySqlHelper.ExecuteNonQuery(_client.SvrIP, upSQLHistory);
                    upSQLHistory = "update " + BTSLibDBTableName.GetHistoryTestTableName(lastTestTableName) + condition;
                    MySqlHelper.ExecuteNonQuery(_client.SvrIP, upSQLHistory);
                }

                if (_wndViewList != null)
                {
                    _wndViewList.ReasetBarcode(_client.SvrIP, (DevType.type)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ResetBarcode.UpdateBarcode {0}", ex.ToString()));
                throw;
            }
        }

        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridView1.RowCount > 0)
                {
                    // GetRowDisplayRectangle returns an empty rectangle when the last row is not
                    // displayed, so Bottom > 0 limits this to clicks in the blank area below a
                    // visible last row.
                    Rectangle rec = dataGridView1.GetRowDisplayRectangle(dataGridView1.RowCount - 1, false);
                    if (rec.Bottom > 0 && e.Y > rec.Bottom)
                    {
                        dataGridView1LoseFouse();
                    }
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Clearing CurrentCell ends editing, which runs CellValidating; any exception it raises is
        /// swallowed here.
        /// </summary>
        public void dataGridView1LoseFouse()
        {
            try
            {
                this.dataGridView1.CurrentCell = null;
            }
            catch
            {
            }
        }

        private void ResetBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridView1LoseFouse();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnInput_Click(object sender, EventArgs e)
        {
            try
            {
                // Import requires a selected cell, but it always fills from row 0 regardless of
                // which cell is selected.
                if (this.dataGridView1.CurrentCell == null) { return; }
                OpenFileDialog dlg = new OpenFileDialog();
                // Opens in the folder remembered from the last import, if that folder still
                // exists; after a successful pick the new folder is saved.
                string dir = IniFile.ReadDocuments(@"BTS.ini", "DefaultDir", "ResetBarcode", "", 1024);
                if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                {
                    dlg.InitialDirectory = dir;
                }
                dlg.Filter = "*.txt|*.txt";
                dlg.Title = "导入条码";

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                IniFile.WriteDocuments(@"BTS.ini", "DefaultDir", "ResetBarcode", Path.GetDirectoryName(dlg.FileName));

                StreamReader sr = new StreamReader(dlg.FileName, System.Text.Encoding.Default);
                string line;
                // Treated as a set of single characters, not as a regex; Contains tests each
                // character of each line against it.
                string pattern = "^\\/:*?\"<>|";
                List<string> lstBarcode = new List<string>();
                using (sr)
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        for (int i = 0; i < line.Length; i++)
                        {
                            // One forbidden character anywhere aborts the whole import before any
                            // cell is changed, because cells are written only after the file is
                            // fully read.
                            if (pattern.Contains(line.Substring(i, 1)))
                            {
                                MessageBox.Show(String.Format("{0}:\n{1}", Resource.ExceptionChar, pattern));
                                return;
                            }
                        }
                        lstBarcode.Add(line);
                    }
                }
                int count = 0;
                foreach (string item in lstBarcode)
                {
                    // Lines beyond the row count are ignored, and rows beyond the line count keep
                    // their values. Values set here do not pass through CellValidating.
                    if (count >= dataGridView1.RowCount)
                    {
                        break;
                    }
                    dataGridView1.Rows[count].Cells[2].Value = item.Trim();
                    count++;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
