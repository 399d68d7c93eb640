/*
 * Shows a popup grid of channel barcodes, lets the user edit or import them, and writes them back
 * to the server. The rows come from BarcodeList and, for the Client9 path, the channel lookup
 * comes from ListChl; this class never fills either one. On load, rows are numbered and input
 * limits are chosen from the client type and the system settings. Editing rejects a barcode that
 * is already used in another row. OK sends the update down one of two paths by client type, then
 * logs the action and closes with DialogResult true; any exception instead shows an error and
 * leaves the window open.
 */
using Common;
using Common.Nda;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfBTS.View.ChlMenu
{
    public partial class WinResetBarcode : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName lets each setter call OnPropertyChanged() with no argument. The handler
        /// is copied to a local so that an unsubscribe between the null check and the call cannot
        /// leave it null.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Import, numbering and both update paths all walk these rows by position. Replacing the
        /// collection raises PropertyChanged; adding or removing rows relies on the collection's
        /// own notifications.
        /// </summary>
        private ObservableCollection<BarcodeModel> _barcodeList = new ObservableCollection<BarcodeModel>();
        public ObservableCollection<BarcodeModel> BarcodeList
        {
            get { return _barcodeList; }
            set { if (Equals(BarcodeList, value)) return; _barcodeList = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Only UpdateBarcode9 reads this list. It matches each row to a channel by device type,
        /// device, unit and channel IDs.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { if (Equals(ListChl, value)) return; _listChl = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// This and the next three properties are input limits, exposed for binding through
        /// DataContext. WinResetBarcode_Loaded sets them, and the initial values here apply only
        /// until then.
        /// </summary>
        private WpfControl.Controls.LimitTextBox.InputType _textInputType = WpfControl.Controls.LimitTextBox.InputType.Normal;
        public WpfControl.Controls.LimitTextBox.InputType TextInputType
        {
            get { return _textInputType; }
            set { if (_textInputType == value) return; _textInputType = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Holds the same character set that ImportButton_Click rejects, and Loaded assigns it
        /// again in every Normal branch.
        /// </summary>
        private string _textRegexValue = "^\\/:*?\"<>|";
        public string TextRegexValue
        {
            get { return _textRegexValue; }
            set { if (string.Equals(_textRegexValue, value, StringComparison.Ordinal)) return; _textRegexValue = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Stays at 300 unless the client is Client9 or the configured BarcodeLength is nonzero.
        /// </summary>
        private int _maxInputLength = 300;
        public int MaxInputLength
        {
            get { return _maxInputLength; }
            set { if (_maxInputLength == value) return; _maxInputLength = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Only the Client9 branch of Loaded sets this, and nothing here sets it back to false.
        /// </summary>
        private bool _textChDoubleLen = false;
        public bool TextChDoubleLen
        {
            get { return _textChDoubleLen; }
            set { if (_textChDoubleLen == value) return; _textChDoubleLen = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Wraps one BarcodeDefine as a grid row. Barcode reads from and writes straight into the
        /// wrapped define, so the update methods see edits through BarcodeDefine.
        /// </summary>
        public class BarcodeModel : INotifyPropertyChanged
        {
            /// <summary>
            /// The given define replaces the field's initial instance; a null argument is stored as
            /// is, and ChlStr and Barcode would then throw.
            /// </summary>
            public BarcodeModel(BarcodeDefine barcodeDefine)
            {
                _barcodeDefine = barcodeDefine;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// A 1-based display number assigned by RefreshIndex; it stays 0 for rows that were
            /// never numbered.
            /// </summary>
            private int _index = 0;
            public int Index
            {
                get { return _index; }
                set { if (_index == value) return; _index = value; OnPropertyChanged(); }
            }

            /// <summary>
            /// For DevID 3, UnitID 1 and ChlID 8 this gives "3-1-8". It is computed on each read
            /// and never raises a change notification.
            /// </summary>
            public string ChlStr
            {
                get { return string.Format("{0}-{1}-{2}", _barcodeDefine.DevID, _barcodeDefine.UnitID, _barcodeDefine.ChlID); }
            }

            private BarcodeDefine _barcodeDefine = new BarcodeDefine();
            public string Barcode
            {
                get { return _barcodeDefine.Barcode; }
                // The comparison is ordinal, so a change in case only, such as "ab" to "AB", is
                // still written and notified.
                set { if (string.Equals(Barcode, value, StringComparison.Ordinal)) return; _barcodeDefine.Barcode = value; OnPropertyChanged(); }
            }

            /// <summary>
            /// This is the same instance the row holds. UpdataBarcode rewrites its Barcode on older
            /// servers, and that change reaches the row without a notification.
            /// </summary>
            public BarcodeDefine BarcodeDefine
            {
                get { return _barcodeDefine; }
            }
        }

        /// <summary>
        /// The client's runtime type picks the update path, and its SvrIP and CurrUserName are used
        /// when saving and logging.
        /// </summary>
        private Network.IClient _client = null;
        public WinResetBarcode(Network.IClient client)
        {
            InitializeComponent();
            this._client = client;
            this.Loaded += WinResetBarcode_Loaded;
            this.PreviewMouseDown += WinResetBarcode_PreviewMouseDown;
            // Binding the window to itself lets the XAML reach BarcodeList and the input-limit
            // properties.
            this.DataContext = this;
        }

        private void WinResetBarcode_Loaded(object sender, RoutedEventArgs e)
        {
            // Rows are numbered only here, so rows added after the window has loaded keep whatever
            // Index they already had.
            RefreshIndex();

            if (_client is Network.Client9)
            {
                MaxInputLength = BTS9.PackBarcode.MaxBarcodeLength;
                TextInputType = WpfControl.Controls.LimitTextBox.InputType.Normal;
                TextRegexValue = "^\\/:*?\"<>|";
                TextChDoubleLen = true;
                // The early return means the system settings below never apply to a Client9
                // connection.
                return;
            }

            // When small letters are not allowed, the text box switches to Regex mode with the
            // pattern below; otherwise it stays in Normal mode.
            if (!WpfCommon.RuntimeData.SysConfig.sysSet.AllowSmallLetterBarcode)
            {
                TextInputType = WpfControl.Controls.LimitTextBox.InputType.Regex;
                TextRegexValue = "^[A-Z0-9+-+---_ ]+$";
            }
            else
            {
                TextInputType = WpfControl.Controls.LimitTextBox.InputType.Normal;
                TextRegexValue = "^\\/:*?\"<>|";
            }

            // A BarcodeLength of 0 keeps the current limit, which is 300 unless something else
            // changed it.
            if (WpfCommon.RuntimeData.SysConfig.sysSet.BarcodeLength != 0)
                MaxInputLength = (int)WpfCommon.RuntimeData.SysConfig.sysSet.BarcodeLength;
        }

        /// <summary>
        /// With three rows, the indexes become 1, 2 and 3 in list order.
        /// </summary>
        private void RefreshIndex()
        {
            for (int i = 0; i < BarcodeList.Count; i++)
            {
                BarcodeList[i].Index = i + 1;
            }
        }

        /// <summary>
        /// Cancels an edit whose text equals another row's barcode, which keeps the cell in edit
        /// mode and shows a tooltip. For example, with rows "A1" and "B2", typing "A1" into row 2
        /// is refused. The text is compared untrimmed and case-sensitively.
        /// </summary>
        private void dataGridMain_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            int nRow = e.Row.GetIndex();
            if (nRow < 0 || nRow > BarcodeList.Count - 1) { return; }

            BarcodeModel item = BarcodeList[nRow];
            WpfControl.Controls.LimitTextBox tbox = WpfControl.Utils.ElementTreeUtil.FindVisualChild<WpfControl.Controls.LimitTextBox>(e.EditingElement, "barcodeTextbox");
            // If the edited cell has no text box named barcodeTextbox, as with other columns, no
            // check is done.
            if (tbox == null) { return; }

            for (int i = 0; i < BarcodeList.Count; i++)
            {
                if (i == nRow) continue;
                if (BarcodeList[i].Barcode != tbox.Text) continue;

                tbox.ShowToolTip(Common.Resource.Resource.barcodeExist);
                e.Cancel = true;
                break;
            }
        }

        /// <summary>
        /// UpdataBarcode returns without writing when the client is not a Network.Client, so the
        /// log and close below still run in that case.
        /// </summary>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_client is Network.Client9)
                {
                    UpdateBarcode9();
                }
                else
                {
                    UpdataBarcode();
                }
                // The log includes every row's define, including rows that the update path
                // skipped.
                LogAction.WriteLine(LogAction.LogType.ResetBarcode, _client.CurrUserName, "", BarcodeList.Select(item => item.BarcodeDefine).ToList());
                this.DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                WpfControl.Utils.MessageBoxEx.ShowError(ex.Message);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false to the caller.
            this.Close();
        }

        /// <summary>
        /// If any line contains a character from exChar, the whole import stops before any row
        /// changes. Otherwise line i, trimmed, goes into row i. Blank lines set an empty barcode,
        /// and the duplicate check is not applied. Exceptions here are only logged, with no message
        /// shown.
        /// </summary>
        private void ImportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                string dir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ResetBarcode", "");
                if (!string.IsNullOrWhiteSpace(dir) && System.IO.Directory.Exists(dir))
                {
                    openFileDialog.InitialDirectory = dir;
                }
                openFileDialog.Filter = "*.txt|*.txt";
                openFileDialog.Title = Common.Resource.Resource.importBarcode;
                if (!openFileDialog.ShowDialog().GetValueOrDefault())
                {
                    return;
                }

                // The folder is remembered before the file is read, so it is kept even when the
                // import is later rejected.
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ResetBarcode", System.IO.Path.GetDirectoryName(openFileDialog.FileName));

                System.IO.StreamReader reader = new System.IO.StreamReader(openFileDialog.FileName, System.Text.Encoding.Default);
                string line;
                string exChar = "^\\/:*?\"<>|";
                List<string> listLine = new List<string>();
                using (reader)
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        for (int i = 0; i < line.Length; i++)
                        {
                            if (exChar.Contains(line.Substring(i, 1)))
                            {
                                WpfControl.Utils.MessageBoxEx.ShowError(string.Format("{0}:\n{1}", Common.Resource.Resource.ExceptionChar, exChar));
                                return;
                            }
                        }
                        listLine.Add(line);
                    }
                }
                // With five lines and three rows, only the first three lines are used. With fewer
                // lines than rows, the remaining rows keep their barcodes.
                for (int i = 0; i < listLine.Count; i++)
                {
                    if (i >= BarcodeList.Count) break;
                    BarcodeList[i].Barcode = listLine[i].Trim();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private static string EscapeSqlValue(string value)
        {
            // A null or empty value is returned unchanged; anything else goes through MySql.Data's
            // EscapeString.
            return string.IsNullOrEmpty(value) ? value : global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// For each row, one " set ... where ..." tail is built and applied to two tables. On
        /// servers below version 2048 these are barcode_current and barcode_history. Otherwise they
        /// are test and the h_test table found for that channel and test. FormResult supplies
        /// test_id.
        /// </summary>
        private void UpdataBarcode()
        {
            try
            {
                Network.Client client = _client as Network.Client;
                if (client == null) { return; }

                for (int i = 0; i < BarcodeList.Count; i++)
                {
                    BarcodeDefine barCode = BarcodeList[i].BarcodeDefine;
                    if (client.SvrVersion < 2048)
                    {
                        // Only this branch trims and converts the barcode, and it stores the
                        // result back into the define, so the action log records the converted
                        // value.
                        barCode.Barcode = StrChg.UnicodeToUtf8Str(barCode.Barcode.Trim());
                    }
                    string sql = string.Format(" set battery_code = '{0}' where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4}",
                        EscapeSqlValue(barCode.Barcode), ValueValidate.MakeDevUid(barCode.DevType, (int)barCode.DevID),
                        barCode.UnitID, barCode.ChlID, barCode.FormResult);
                    if (_client.SvrVersion < 2048)
                    {
                        string strSql = "update barcode_current " + sql;
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
                        strSql = "update barcode_history " + sql;
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
                    }
                    else
                    {
                        // FormResult must parse as an unsigned integer; otherwise uint.Parse
                        // throws, and the loop stops at this row.
                        string tableName = Common.MySql.LookForTableName(_client.SvrIP, (Common.DevType.type)barCode.DevType, (int)barCode.DevID, (int)barCode.UnitID, barCode.ChlID, uint.Parse(barCode.FormResult));
                        // A missing history table skips only this row. The remaining rows are
                        // still written.
                        if (string.IsNullOrWhiteSpace(tableName)) { continue; }

                        string strSql = "update test " + sql;
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
                        // The looked-up name is appended directly, so "_5" would give the table
                        // h_test_5.
                        strSql = "update h_test" + tableName + " " + sql;
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged here and rethrown, so OkButton_Click shows the error and
                // keeps the window open.
                LogFile.LogErr(string.Format("ResetBarcode.UpdateBarcode {0}", ex.ToString()));
                throw;
            }
        }

        /// <summary>
        /// Each row is matched to a ListChl channel, unmatched rows are skipped, the channel's
        /// current test ID is fetched, and the barcode is updated. A successful update adds one
        /// NdaLog9 record. All records are saved in a single call after the loop, and that call is
        /// made even when the list is empty.
        /// </summary>
        private void UpdateBarcode9()
        {
            try
            {
                List<NdaFile.NdaLog9> logList = new List<NdaFile.NdaLog9>();
                for (int i = 0; i < BarcodeList.Count; i++)
                {
                    BarcodeDefine barCode = BarcodeList[i].BarcodeDefine;
                    Channel chl = _listChl.Find(p => (byte)p.DevType == barCode.DevType && p.DevID == barCode.DevID && p.UnitID == barCode.UnitID && p.ChlID == barCode.ChlID);
                    if (chl == null) { continue; }

                    // The test ID is read through the client's server IP, while the update below
                    // goes to the channel's own SvrIP.
                    uint testID = MySqlHelper9.GetCurrTestID(_client.SvrIP, chl.Zwj.Nuid, chl.RealChlID);
                    if (!MySqlHelper9.UpdateBarcode(chl.SvrIP, (byte)chl.DevType, (byte)chl.Zwj.DevType, chl.Zwj.Nuid, chl.UnitID, chl.RealChlID, barCode.Barcode, testID))
                    {
                        LogFile.LogErr(string.Format("通道{0}-{1}重置条码失败!", chl.ToString(), testID));
                        continue;
                    }

                    NdaFile.NdaLog9 log = new NdaFile.NdaLog9();
                    log.btDataFlag = 171;
                    log.wDevId = chl.DevID;
                    log.btDevType = (byte)chl.Zwj.DevType;
                    log.dwMidNuid = chl.Zwj.Nuid;
                    log.dwUnitNuid = BTS9.BTS.ChangeNuid(chl.Zwj.Nuid);
                    log.btUnitID = chl.UnitID;
                    log.btPhyChlID = (byte)chl.RealChlID;
                    // The row and column fields take UnitID and ChlID, while btPhyChlID holds
                    // RealChlID.
                    log.btChlIDRow = chl.UnitID;
                    log.btChlIDCol = (byte)chl.ChlID;
                    log.btChlIDAuxChlIndex = 0;
                    log.dwTestID = testID;
                    // The cast applies to TotalMilliseconds before the multiplication, so 1.5 ms
                    // becomes 1, then 1000.
                    log.u64LocalTime = (ulong)(DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalMilliseconds * 1000;
                    log.dwLogCode = 0xFFF00011;
                    // The user name, product serial number, device name and description buffers
                    // are left zero-filled.
                    log.vcUserName = new byte[32];
                    log.vcHostAddr = new byte[32];
                    // CopyTo throws if the byte form is longer than the 32- or 64-byte buffer.
                    // None of the collected records are then saved, even though earlier barcode
                    // updates already succeeded.
                    StrChg.StrToByte(_client.SvrIP).CopyTo(log.vcHostAddr, 0);
                    log.vcHostName = new byte[64];
                    StrChg.StrToByte(Common.ComputerName.GetName()).CopyTo(log.vcHostName, 0);
                    log.vcbtPrdSN = new byte[32];
                    log.vcbtDevName = new byte[64];
                    log.vcLogDesc = new byte[128];
                    logList.Add(log);
                }
                MySqlHelper9.SaveClientLog(_client.SvrIP, logList);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ResetBarcode.UpdateBarcode {0}", ex.ToString()));
                throw;
            }
        }

        /// <summary>
        /// A click on the grid's empty scroll area commits any open edit, which runs the duplicate
        /// check, and clears the selection.
        /// </summary>
        private void dataGridMain_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is System.Windows.Controls.ScrollViewer)
            {
                dataGridMain.CommitEdit();
                dataGridMain.UnselectAllCells();
            }
        }

        /// <summary>
        /// This runs on mouse down, before a button's Click, so an edit in progress is committed
        /// before OkButton_Click reads BarcodeList. Clicks inside the grid are left to
        /// dataGridMain_PreviewMouseDown.
        /// </summary>
        private void WinResetBarcode_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source != this.dataGridMain)
            {
                dataGridMain.CommitEdit();
                dataGridMain.UnselectAllCells();
            }
        }
    }
}
