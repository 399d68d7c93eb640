/*
 * Shows a window that checks micro-positive pressure on the selected devices, layer by layer, and
 * can export the results to a spreadsheet. Once a second, the timer calls
 * UpdateListMicroPostitive. For each device in SetcteList and each of its _nLayers layers, it asks
 * GetPlcConnet about the device and builds one MicroPostitive record. The records go into
 * _listMicroPostitive, ordered device by device and then layer by layer. The virtual-mode grid
 * reads that list through CellValueNeeded, which maps each grid cell back to a record index.
 * CellPainting merges the device and PLC cells of each device's layer block. The export writes the
 * same list, one row per record.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Common.Resource;
using Microsoft.WindowsAPICodePack.Dialogs;
using NPOI.SS.UserModel;
using Common.BramedorCalculation;

namespace Interface.AirPressure
{
    /// <summary>
    /// 微正压检测
    /// </summary>
    public class MicroPositiveDetectionWnd : Form
    {
        #region 变量

        /// <summary>
        /// Device resource table handed through to SelectResWnd when resources are picked.
        /// </summary>
        private Dictionary<int, string> _dicDevRes = null;
        /// <summary>
        /// Used by GetPlcConnet to look devices up, so it must be set before any device is
        /// selected, because the timer starts enabled.
        /// </summary>
        private Network.Client _client = null;

        /// <summary>
        /// Optional device-name lookup; when it is null the grid and the export show the numeric
        /// device ID instead.
        /// </summary>
        public Func<int, string> funcGetDevResName = null;
        
        /// <summary>
        /// Latest snapshot built by UpdateListMicroPostitive: _nLayers consecutive records per
        /// selected device, in SetcteList order.
        /// </summary>
        private List<MicroPostitive> _listMicroPostitive = new List<MicroPostitive>();

        /// <summary>
        /// Rows per device block; record layer j (0-based) reads status 16+j and Press[j].
        /// </summary>
        private int _nLayers = 4;
        /// <summary>
        /// Number of device groups shown side by side in one grid row, taken from the up-down
        /// control (1 to 50).
        /// </summary>
        private int _nResourceDisplayLines = 1;

        /// <summary>
        /// Column-name prefixes; AddColGroup appends the group index, and the grid handlers find a
        /// column's role by searching its name for these prefixes.
        /// </summary>
        private const string coldev = "coldev";
        private const string colLayer = "colLayer";
        private const string colplc = "colplc";
        private const string colmpd = "colmpd";
        private const string colap = "colap";
        private const string colresult = "colresult";
        private const string colsegmentation = "colsegmentation";

        /// <summary>
        /// Cell backgrounds for passing and failing values in the preview grid.
        /// </summary>
        private Color ColorOK = Color.LimeGreen;
        private Color ColorError = Color.Red;
        #endregion

        #region 属性
        /// <summary>
        /// 负压设定值下限
        /// </summary>
        public double NegativePressureSetMin { get; set; }

        /// <summary>
        /// 负压设定值上限
        /// </summary>
        public double NegativePressureSetMax { get; set; } = 5;

        /// <summary>
        /// 选择的资源
        /// </summary>
        public List<int> SetcteList { get; set; } = new List<int>();

        /// <summary>
        /// 设备类型
        /// </summary>
        public DevType.type DeviceType { get; set; }

        /// <summary>
        /// 设备层数(一个设备几层)
        /// </summary>
        public int nLayers { get { return _nLayers; } set { _nLayers = value; } }

        public Dictionary<int, string> dicDevRes { get { return _dicDevRes; } set { _dicDevRes = value; } }
        public Network.Client client { get { return _client; } set { _client = value; } }
        #endregion

        /// <summary>
        /// Grid rows needed: devices are split into row blocks of _nResourceDisplayLines, rounded
        /// up, and each block is _nLayers rows tall. For example, 5 devices at 2 per line with 4
        /// layers gives 3 blocks and 12 rows.
        /// </summary>
        private int _dataviewRowsCount
        {
            get { return ((SetcteList.Count / _nResourceDisplayLines) + (SetcteList.Count % _nResourceDisplayLines > 0 ? 1 : 0)) * _nLayers; }
        }

        /// <summary>
        /// When false, closing the form only hides it and the window keeps its selection and
        /// readings.
        /// </summary>
        public bool AllowDispose { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        public MicroPositiveDetectionWnd()
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;
        }

        #region 事件
        protected override void Dispose(bool disposing)
        {
            // Dispose is intercepted so the window can be shown again; set AllowDispose to true to
            // really release it.
            if (!AllowDispose)
            {
                this.Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnGenerateExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selection there are no rows, so the export is refused.
                if (SetcteList.Count < 1)
                {
                    MessageBox.Show("没有选择资源，无法生成excel");
                    return;
                }
                // The folder picker returns a folder; Focus pulls this window back to the front
                // after the dialog closes.
                CommonOpenFileDialog openFolderDlg = new CommonOpenFileDialog();
                openFolderDlg.IsFolderPicker = true;
                var result = openFolderDlg.ShowDialog();
                Focus();
                if (result == CommonFileDialogResult.Ok)
                {
                    // The file always gets the same name inside the chosen folder.
                    string filename = string.Format("{0}\\微正压检测.xlsx", openFolderDlg.FileName);

                    XlsxStreamWriter xsw = new XlsxStreamWriter(filename, false);
                    XlsxStreamWriter.UseSheet sheet = xsw.OpenSheet("Sheet1");
                    ICellStyle titleStyle = sheet.TitleStyle();
                    ICellStyle styleOk = sheet.DefaultStyle_LightGreen();
                    ICellStyle styleError = sheet.DefaultStyle_Red();
                    sheet.SetColumnWidth(1, 15);
                    sheet.SetColumnWidth(2, 7);
                    sheet.SetColumnWidth(3, 15);
                    sheet.SetColumnWidth(4, 10);
                    sheet.SetColumnWidth(5, 15);
                    sheet.SetColumnWidth(6, 25);

                    // Merges the device column (1) and the PLC column (3) over each device's
                    // layers. With 4 layers, device 0 takes rows 2 to 5 and device 1 takes rows 6
                    // to 9, because row 1 holds the header.
                    for (int i = 0; i < SetcteList.Count; i++)
                    {
                        sheet.MergeCells(i * _nLayers + 2, (i + 1) * _nLayers + 1, 1, 1);
                        sheet.MergeCells(i * _nLayers + 2, (i + 1) * _nLayers + 1, 3, 3);
                    }

                    string[] title = {"设备号", "层号", "plc通讯状态", "微正压",
                        "负压值(kPa)", "结果" };
                    for (int i = 0; i < title.Length; i++)
                    {
                        sheet[1, i + 1].Value = title[i];
                        sheet[1, i + 1].CellStyle = titleStyle;
                    }
                    // Writes one sheet row per record of the latest snapshot, starting right under
                    // the header.
                    for (int i = 0; i < _listMicroPostitive.Count; i++)
                    {
                        string Resname = "";
                        if (funcGetDevResName != null)
                        {
                            Resname = funcGetDevResName?.Invoke(_listMicroPostitive[i].DevID);
                        }
                        else
                        {
                            Resname = _listMicroPostitive[i].DevID.ToString();
                        }
                        sheet[i + 2, 1].Value = Resname;
                        sheet[i + 2, 2].Value = _listMicroPostitive[i].Floor.ToString();
                        sheet[i + 2, 3].Value = _listMicroPostitive[i].plcConnet ? "连接" : "断开";
                        sheet[i + 2, 3].CellStyle = _listMicroPostitive[i].plcConnet ? styleOk : styleError;
                        // An open micro-positive state counts as a fault and is styled red, while
                        // a closed one is styled green.
                        sheet[i + 2, 4].Value = _listMicroPostitive[i].MicPd ? Resource.Open : Resource.close;
                        sheet[i + 2, 4].CellStyle = _listMicroPostitive[i].MicPd ? styleError : styleOk;
                        sheet[i + 2, 5].Value = _listMicroPostitive[i].NegativePressure.ToString();
                        sheet[i + 2, 5].CellStyle = _listMicroPostitive[i].NegativePressureIsok ? styleOk : styleError;
                        sheet[i + 2, 6].Value = _listMicroPostitive[i].strResult;
                        sheet[i + 2, 6].CellStyle = _listMicroPostitive[i].IsOk ? styleOk : styleError;
                    }

                    xsw.Save();
                    // The default button is No, so the file opens only when the user confirms.
                    if (System.Windows.Forms.MessageBox.Show(Resource.exportFinish, Resource.ask, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(filename);
                    }
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The selection window gets the current list and name lookup; the list is replaced only
        /// when that window returns OK.
        /// </summary>
        private void btnAddResource_Click(object sender, EventArgs e)
        {
            SelectResWnd wnd = new SelectResWnd();
            wnd.dicDevRes = dicDevRes;
            wnd.SetcteList = SetcteList;
            wnd.funcGetDevResName = funcGetDevResName;
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // The preview's layout is rebuilt at once; the cell values follow on the next
                // timer tick.
                SetcteList = wnd.SetcteList;
                UpdateDataGridViewPreview();
            }
        }
        private void MicroPositiveDetectionWnd_Shown(object sender, EventArgs e)
        {
            // Syncs the up-down control with the field before the first layout is built.
            ndResourceDisplayLines.Text = _nResourceDisplayLines.ToString();
            UpdateDataGridViewPreview();
        }

        private void ndResourceDisplayLines_ValueChanged(object sender, EventArgs e)
        {
            // Changing the groups per row changes both the columns and the row count, so the whole
            // layout is rebuilt.
            _nResourceDisplayLines = (int)ndResourceDisplayLines.Value;
            UpdateDataGridViewPreview();
        }
        /// <summary>
        /// Columns are cleared and recreated because their number depends on the group count; the
        /// grid is virtual, so RowCount and Invalidate are all it needs to request values again.
        /// </summary>
        private void UpdateDataGridViewPreview()
        {
            dataGridViewPreview.Columns.Clear();
            AddColGroup(_nResourceDisplayLines);

            dataGridViewPreview.RowCount = _dataviewRowsCount;
            dataGridViewPreview.Invalidate();
        }

        /// <summary>
        /// Each group adds six data columns plus a separator, so every group starts at a multiple
        /// of 7. CellValueNeeded depends on this when it divides ColumnIndex by 7.
        /// </summary>
        private void AddColGroup(int nGroup)
        {
            for (int i = 0; i < nGroup; i++)
            {
                //设备号
                AddColumn(dataGridViewPreview, 100, coldev + i.ToString(), "设备号", true, DataGridViewAutoSizeColumnMode.None);
                //层号
                AddColumn(dataGridViewPreview, 50, colLayer + i.ToString(), "层号", true, DataGridViewAutoSizeColumnMode.None);
                //plc连接状态
                AddColumn(dataGridViewPreview, 100, colplc + i.ToString(), "plc通讯状态", true, DataGridViewAutoSizeColumnMode.None);
                //微正压
                AddColumn(dataGridViewPreview, 100, colmpd + i.ToString(), "微正压", true, DataGridViewAutoSizeColumnMode.None);
                //负压值
                AddColumn(dataGridViewPreview, 60, colap + i.ToString(), "负压值", true, DataGridViewAutoSizeColumnMode.None);
                //结果
                AddColumn(dataGridViewPreview, 300, colresult + i.ToString(), "结果", true, DataGridViewAutoSizeColumnMode.None);
                // The last group has no separator; instead a fill column follows and takes the
                // remaining width.
                if (i < nGroup - 1)
                {
                    AddColumn(dataGridViewPreview, 10, colsegmentation + i.ToString(), "", true, DataGridViewAutoSizeColumnMode.None);
                }
            }
            AddColumn(dataGridViewPreview, 100, "blank", "", true, DataGridViewAutoSizeColumnMode.Fill);
        }

        /// <summary>
        /// Creates one read-only, unsortable text column, adds it to the grid and returns it.
        /// </summary>
        private DataGridViewTextBoxColumn AddColumn(DataGridView dataGV, int colWidth, string strColName, string strColHeaderText, bool bReadOnly = true, DataGridViewAutoSizeColumnMode colAutoSizeMode = DataGridViewAutoSizeColumnMode.None)
        {
            DataGridViewTextBoxColumn colAdd = new DataGridViewTextBoxColumn();
            colAdd.AutoSizeMode = colAutoSizeMode;
            colAdd.Width = colWidth;
            colAdd.ReadOnly = bReadOnly;
            colAdd.Name = strColName;
            colAdd.HeaderText = strColHeaderText;
            colAdd.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGV.Columns.Add(colAdd);
            return colAdd;
        }

        /// <summary>
        /// Virtual-mode handler: works out which record a cell shows and supplies its text and
        /// color.
        /// </summary>
        private void dataGridViewPreview_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            // Row block, then position within the block, then group. For example, with 4 layers, 2
            // groups, row 5 and column 9: 1*2*4 + 1 + 1*4 = 13, which is the 4th device's 2nd
            // layer.
            int nIndex = e.RowIndex / _nLayers * _nResourceDisplayLines * _nLayers + e.RowIndex % _nLayers + e.ColumnIndex / 7 * _nLayers;
            // Cells past the end of the snapshot, such as a partly filled last block or a tick
            // that has not run yet, stay empty.
            if (_listMicroPostitive.Count <= nIndex)
                return;
            var cell = dataGridViewPreview.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Separator cells get no value, only a gray background.
            if (dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(colsegmentation) >= 0)
            {
                dataGridViewPreview.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Gray;
                return;
            }
            // The column role is found by searching the name for a prefix; no two prefixes contain
            // one another, so the order of these checks does not matter.
            if (dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(coldev) >= 0)
            {
                if (funcGetDevResName != null)
                {
                    e.Value = funcGetDevResName?.Invoke(_listMicroPostitive[nIndex].DevID);
                }
                else
                {
                    e.Value = _listMicroPostitive[nIndex].DevID;
                }
                return;
            }

            if (dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(colLayer) >= 0)
            {
                e.Value = _listMicroPostitive[nIndex].Floor;
                return;
            }
            if (dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(colplc) >= 0)
            {
                e.Value = _listMicroPostitive[nIndex].plcConnet ? "连接" : "断开";
                cell.Style.BackColor = _listMicroPostitive[nIndex].plcConnet ? ColorOK : ColorError;
                return;
            }
            // Shows the open/closed state, with open marked as an error.
            if (dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(colmpd) >= 0)
            {
                e.Value = _listMicroPostitive[nIndex].MicPd ? Resource.Open : Resource.close;
                cell.Style.BackColor = _listMicroPostitive[nIndex].MicPd ? ColorError : ColorOK;
                return;
            }
            if (dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(colap) >= 0)
            {
                // The pressure is shown with the display unit appended; its color follows the
                // range check, even when the micro-positive state already made the row fail.
                e.Value = _listMicroPostitive[nIndex].NegativePressure.ToString() + Unit.GetUnit(Unit.UnitIndex.NPa);
                cell.Style.BackColor = _listMicroPostitive[nIndex].NegativePressureIsok ? ColorOK : ColorError;
                return;
            }
            if (dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(colresult) >= 0)
            {
                e.Value = _listMicroPostitive[nIndex].strResult;
                cell.Style.BackColor = _listMicroPostitive[nIndex].IsOk ? ColorOK : ColorError;
            }
        }

        /// <summary>
        /// Draws the device, separator and PLC columns as one merged cell spanning each device's
        /// layer rows; other columns use default painting.
        /// </summary>
        private void dataGridViewPreview_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            if (dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(coldev) >= 0 ||
                dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(colsegmentation) >= 0 ||
                dataGridViewPreview.Columns[e.ColumnIndex].Name.IndexOf(colplc) >= 0)
            {
                SolidBrush gridBrush = new SolidBrush(dataGridViewPreview.GridColor);
                SolidBrush backColorBrush = new SolidBrush(e.CellStyle.BackColor);
                SolidBrush fontBrush = new SolidBrush(e.CellStyle.ForeColor);
                int Top = 0;
                int Down = 0;
                int count = 0;
                bool bSelect = false;

                int MaxLayers = _nLayers;
                using (Pen gridLinePen = new Pen(gridBrush))
                {
                    int j = 0;
                    // j is this row's position within its block. Top counts the rows from the
                    // block start down to this one, inclusive.
                    j = e.RowIndex % MaxLayers;
                    Top = j + 1;
                    Down = MaxLayers - j;
                    // Down ends as the rows from this one to the block end, inclusive, cut short
                    // at the grid's last row. For example, with 4 layers and j=1, Down is 3.
                    for (int i = 0; i <= MaxLayers - j; i++)
                    {
                        Down = i;
                        if (e.RowIndex + i >= dataGridViewPreview.RowCount)
                        {
                            break;
                        }
                    }
                    // count is the block height in rows, for example 1 + 3 - 1 = 3 rows above
                    // plus... more precisely Top + Down - 1, which is 4 for a full block.
                    count = Down + Top - 1;
                    // If any cell of this column in the block is selected, the whole block is
                    // painted in selection colors, so the merged cell looks uniform.
                    for (int i = e.RowIndex - Top + 1; i <= e.RowIndex + Down - 1; i++)
                    {
                        if (i < dataGridViewPreview.RowCount)
                        {
                            if (dataGridViewPreview.Rows[i].Cells[e.ColumnIndex].Selected)
                            {
                                backColorBrush.Color = e.CellStyle.SelectionBackColor;
                                fontBrush.Color = e.CellStyle.SelectionForeColor;
                                bSelect = true;
                                break;
                            }
                        }
                    }
                    // Every row of the block fills its own bounds and draws the same text at a
                    // position based on the block, so the pieces line up into one centered label.
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    PaintingFont(e, Top, Down, count, bSelect);

                    // A bottom border is drawn only under the block's last row, or under the
                    // grid's last row, which hides the lines between merged rows.
                    if (Down == 1 || (e.RowIndex == dataGridViewPreview.RowCount - 1))
                    {
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
                            e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
                            e.CellBounds.Bottom - 1);
                        count = 0;
                    }
                    // The right border is drawn on every row, so adjacent columns stay separated.
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
                        e.CellBounds.Top, e.CellBounds.Right - 1,
                        e.CellBounds.Bottom);
                    // Marks the cell as fully painted, so default painting does not draw over it.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Centers the cell text across the whole block instead of the single row. Null values,
        /// such as separators, draw nothing.
        /// </summary>
        private void PaintingFont(DataGridViewCellPaintingEventArgs e, int UpRows, int DownRows, int count, bool bSelect)
        {
            if (e.Value == null)
            {
                return;
            }
            SolidBrush fontBrush = null;
            if (bSelect)
            {
                fontBrush = new SolidBrush(e.CellStyle.SelectionForeColor);
            }
            else
            {
                fontBrush = new SolidBrush(e.CellStyle.ForeColor);
            }

            int stringHeight = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Height;
            int strWidth = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width;

            int CellHeight = e.CellBounds.Height;

            int posX = e.CellBounds.X + (e.CellBounds.Width - strWidth) / 2 - 2;
            // Goes back UpRows-1 rows to reach the block top, then centers within count rows. For
            // example, rows of height 30 with UpRows 3, count 4, Y 115 and text height 14 give 55
            // + 53 = 108.
            int posy = e.CellBounds.Y - CellHeight * (UpRows - 1) + (CellHeight * count - stringHeight) / 2;
            // Text whose block top would land at or above the header height is skipped, so it is
            // not drawn over the header when the block is scrolled partly out of view.
            if (posy <= dataGridViewPreview.ColumnHeadersHeight)
            {
                return;
            }
            e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, fontBrush, posX, posy);
        }
        #endregion

        #region 获取
        /// <summary>
        /// Returns true only for a device that was found, is online, has one of the two 24-channel
        /// PLC types and does not report n2IsWork. Otherwise strError holds the reason.
        /// </summary>
        private bool GetPlcConnet(int devID, out Device dev, out string strError)
        {
             strError = "";
            // The device ID is cast to ushort for the lookup.
            dev = client.LookForDev(DeviceType, (ushort)devID);
            if (dev == null || dev.IsOnline == false)
            {
                strError = Resource.zwjOffline;
                return false;
            }
            // The error message carries both the numeric value and the name of the PLC type.
            if (dev.PlcTypee != Device.PlcType._24CHADP && dev.PlcTypee != Device.PlcType._24CHADPWithCur)
            {
                strError = string.Format(Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                return false;
            }
            // A device reporting n2IsWork is treated as not ready for this check.
            if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.n2IsWork) == true)
            {
                strError = Resource.NetWorkMsg0Send5;
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Runs every 1000 ms: rebuilds the snapshot, resizes the grid and invalidates it, so every
        /// visible cell asks for its value again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateListMicroPostitive();
            dataGridViewPreview.RowCount = _dataviewRowsCount;
            dataGridViewPreview.Invalidate();
        }

        /// <summary>
        /// Builds a new list and swaps it in at the end, so deselected devices drop out. The row
        /// result is decided in this order: communication failure, open micro-positive state,
        /// pressure out of range, then pass.
        /// </summary>
        private void UpdateListMicroPostitive()
        {
            List<MicroPostitive> list = new List<MicroPostitive>();
            foreach (int num in SetcteList)
            {
                for (int j = 0; j < _nLayers; j++)
                {
                    MicroPostitive mp = new MicroPostitive();
                    mp.IsOk = false;
                    mp.DevID = num;
                    mp.Floor = j + 1;
                    string strError = "";
                    Device dev;
                    // The device is checked again for each layer, so every layer of a device gets
                    // the same PLC result; this is why those cells are merged.
                    mp.plcConnet = GetPlcConnet(num, out dev, out strError);
                    if (!mp.plcConnet)
                    {
                        mp.strResult = strError;
                        list.Add(mp);
                        continue;
                    }
                    // Layer j (0-based) reads status 16+j, so layer 1 reads 16.
                    mp.MicPd = dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(16 + j));
                    // The raw pressure for this layer is converted to the display unit before the
                    // range check.
                    mp.NegativePressure = SystemUnit.ToDisplayValue((float)dev.PlcStatusN2.Press[j], Unit.UnitIndex.NPa);
                    // The range check runs before the micro-positive test, so the pressure color
                    // stays meaningful even on rows that fail for another reason.
                    mp.NegativePressureIsok = CalRange.RangeInside_LR(mp.NegativePressure, NegativePressureSetMin, NegativePressureSetMax);
                    // An open micro-positive state fails the layer before the pressure result is
                    // looked at.
                    if (mp.MicPd == true)
                    {
                        mp.strResult = "微正压打开";
                        list.Add(mp);
                        continue;
                    }
                    if (mp.NegativePressureIsok == false)
                    {
                        mp.strResult = string.Format("负压值:{0}kPa,不在设定的范围内[{1},{2}]", mp.NegativePressure,
                            NegativePressureSetMin, NegativePressureSetMax);
                        list.Add(mp);
                        continue;
                    }
                    mp.IsOk = true;
                    mp.strResult = "通过";
                    list.Add(mp);
                }
            }
            // Replaces the snapshot that the grid handlers and the export read.
            _listMicroPostitive = list;
        }

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.numericUpDownEx ndResourceDisplayLines;
        private System.Windows.Forms.Label lblResourceDisplayLines;
        private CommonCtrl.DataGridViewNF dataGridViewPreview;
        private System.Windows.Forms.Button btnGenerateExcel;
        private System.Windows.Forms.Button btnAddResource;
        private System.Windows.Forms.Timer timer1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.ndResourceDisplayLines = new CommonCtrl.numericUpDownEx();
            this.lblResourceDisplayLines = new System.Windows.Forms.Label();
            this.dataGridViewPreview = new CommonCtrl.DataGridViewNF();
            this.btnGenerateExcel = new System.Windows.Forms.Button();
            this.btnAddResource = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ndResourceDisplayLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // ndResourceDisplayLines
            // 
            this.ndResourceDisplayLines.Location = new System.Drawing.Point(129, 18);
            this.ndResourceDisplayLines.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ndResourceDisplayLines.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.ndResourceDisplayLines.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndResourceDisplayLines.Name = "ndResourceDisplayLines";
            this.ndResourceDisplayLines.Size = new System.Drawing.Size(81, 25);
            this.ndResourceDisplayLines.TabIndex = 0;
            this.ndResourceDisplayLines.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndResourceDisplayLines.ValueChanged += new System.EventHandler(this.ndResourceDisplayLines_ValueChanged);
            // 
            // lblResourceDisplayLines
            // 
            this.lblResourceDisplayLines.AutoSize = true;
            this.lblResourceDisplayLines.Location = new System.Drawing.Point(16, 22);
            this.lblResourceDisplayLines.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResourceDisplayLines.Name = "lblResourceDisplayLines";
            this.lblResourceDisplayLines.Size = new System.Drawing.Size(97, 15);
            this.lblResourceDisplayLines.TabIndex = 1;
            this.lblResourceDisplayLines.Text = "资源每行组数";
            // 
            // dataGridViewPreview
            // 
            this.dataGridViewPreview.AllowUserToAddRows = false;
            this.dataGridViewPreview.AllowUserToResizeRows = false;
            this.dataGridViewPreview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewPreview.ColumnHeadersHeight = 25;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPreview.DefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewPreview.EnableHeadersVisualStyles = false;
            this.dataGridViewPreview.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewPreview.Location = new System.Drawing.Point(19, 51);
            this.dataGridViewPreview.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dataGridViewPreview.Name = "dataGridViewPreview";
            this.dataGridViewPreview.RowHeadersVisible = false;
            this.dataGridViewPreview.RowHeadersWidth = 40;
            this.dataGridViewPreview.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPreview.RowTemplate.Height = 30;
            this.dataGridViewPreview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewPreview.Size = new System.Drawing.Size(747, 378);
            this.dataGridViewPreview.TabIndex = 13;
            this.dataGridViewPreview.VirtualMode = true;
            this.dataGridViewPreview.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewPreview_CellPainting);
            this.dataGridViewPreview.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewPreview_CellValueNeeded);
            // 
            // btnGenerateExcel
            // 
            this.btnGenerateExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnGenerateExcel.Location = new System.Drawing.Point(665, 436);
            this.btnGenerateExcel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnGenerateExcel.Name = "btnGenerateExcel";
            this.btnGenerateExcel.Size = new System.Drawing.Size(100, 29);
            this.btnGenerateExcel.TabIndex = 14;
            this.btnGenerateExcel.Text = "生成excel";
            this.btnGenerateExcel.UseVisualStyleBackColor = true;
            this.btnGenerateExcel.Click += new System.EventHandler(this.btnGenerateExcel_Click);
            // 
            // btnAddResource
            // 
            this.btnAddResource.Location = new System.Drawing.Point(324, 14);
            this.btnAddResource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAddResource.Name = "btnAddResource";
            this.btnAddResource.Size = new System.Drawing.Size(100, 29);
            this.btnAddResource.TabIndex = 15;
            this.btnAddResource.Text = "添加资源";
            this.btnAddResource.UseVisualStyleBackColor = true;
            this.btnAddResource.Click += new System.EventHandler(this.btnAddResource_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MicroPositiveDetectionWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 472);
            this.Controls.Add(this.btnAddResource);
            this.Controls.Add(this.btnGenerateExcel);
            this.Controls.Add(this.dataGridViewPreview);
            this.Controls.Add(this.lblResourceDisplayLines);
            this.Controls.Add(this.ndResourceDisplayLines);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "MicroPositiveDetectionWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "微正压检测";
            this.Shown += new System.EventHandler(this.MicroPositiveDetectionWnd_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ndResourceDisplayLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// One record per device layer, as produced by UpdateListMicroPostitive and read by the grid
    /// and the export.
    /// </summary>
    public class MicroPostitive
    {
        public int DevID { get; set; }

        public int Floor { get; set; }

        /// <summary>
        /// Same value for all layers of one device.
        /// </summary>
        public bool plcConnet { get; set; }

        public bool MicPd { get; set; }

        /// <summary>
        /// kPa
        /// </summary>
        public double NegativePressure { get; set; }

        public bool NegativePressureIsok { get; set; }

        public string strResult { get; set; }

        public bool IsOk { get; set; }
    }
}
