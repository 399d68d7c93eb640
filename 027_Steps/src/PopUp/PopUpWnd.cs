/*
 * Shows an 11-row dialog of protection conditions. Each row has an apply check box, a standard
 * value, an editable set value and, for some rows, a computed safe value. The caller supplies a
 * PopupParam (through the constructor or the Popup setter) and the total capacity (through
 * MultCap) before the form loads. PopUpWnd_Load fills the grid from them and records each row's
 * starting set value in _listFirstValue. While editing, grid events limit input, validate it on
 * leaving a cell, reformat time entries and mark changed cells red on yellow. On OK, OnApply
 * checks the applied rows, a changed table may require CheckPwd, and the values are converted back
 * and written into PopupResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrl;
using System.Drawing;
using System.Text.RegularExpressions;
using Network;
using Common;

namespace Steps.PopUp
{
    public partial class PopUpWnd : Form
    {
        /// <summary>
        /// Source parameters; its ListChecked and ListItems are indexed by row, 0 to 10, and this
        /// form only reads them, never writes them.
        /// </summary>
        PopupParam _popup;      //保护条件设置
        /// <summary>
        /// btnOK_Click overwrites ListChecked for all 11 rows, but ListItems only for rows whose
        /// set value is non-blank, so the other items keep whatever Init left in them.
        /// </summary>
        PopupParam _popupResult = new PopupParam();     //保护条件设置结果
        /// <summary>
        /// Only the Popup setter raises this flag; while it is false, the dTempEnvMin row's set
        /// value is left empty on load rather than taken from _popup.
        /// </summary>
        bool _isPopupSet = false;       //判断是否设置过_popup
        //总的容量标准(包含误差)
        string _multCap = string.Empty;
        //设置时用于校验是否改变原始值
        List<string> _listFirstValue = new List<string>();
        //判断是否正在Load
        bool _isLoading = false;
        Client _client;

        /// <summary>
        /// Optional permission check. btnOK_Click calls it with true only when the table differs
        /// from its loaded state, and a false result keeps the dialog open without saving.
        /// </summary>
        public  PopUpWnd.DelegateCheckPwd CheckPwd;
         
        public delegate bool DelegateCheckPwd(bool bAdmin);     //响应用于检查权限和密码

        public PopupParam Popup
        {
            // Setting the parameters through this property, unlike through the constructor, also
            // enables loading of the dTempEnvMin value.
            set { _popup = value; ; _isPopupSet = true; }
        }

        /// <summary>
        /// Holds the edited values only after OK succeeds; before that, or after Cancel, it holds
        /// what Init produced.
        /// </summary>
        public PopupParam PopupResult
        {
            get { return _popupResult; }
        }

        /// <summary>
        /// Total capacity text. It is the capacity row's standard value, the base that the capacity
        /// and socCuttoffCheck percents are applied to, and a required value in OnApply, which
        /// rejects blank or "0"; set it before the form is shown.
        /// </summary>
        public string MultCap
        {
            get
            {
                return _multCap;
            }
            set
            {
                _multCap = value;
            }
        }
        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// InitializeComponent runs with _isLoading raised so that any grid events it triggers skip
        /// the changed-value colouring; _popup is only stored here, and the grid is filled later in
        /// PopUpWnd_Load.
        /// </summary>
        public PopUpWnd(PopupParam popup)
        {
            _isLoading = true;
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
            _isLoading = false;
            _popup = popup;
            // btnOK_Click indexes _popupResult.ListChecked and ListItems by row up to 10, so after
            // Init both must hold at least 11 entries.
            _popupResult.Init();
        }

        /// <summary>
        /// 刷新显示界面
        /// </summary>
        private void RefreshLanguage()
        {
            // Only headers and button texts are localised: colType keeps its designer header, and
            // the three unit columns share one resource string.
            this.Text = Common.Resource.Resource.prtSet;
            this.colIndex.HeaderText = Common.Resource.Resource.index;
            this.colApplay.HeaderText = Common.Resource.Resource.applay;
            this.colStandardValue.HeaderText = Common.Resource.Resource.StandardValue;
            this.colStandartUnit.HeaderText = Common.Resource.Resource.unit;
            this.colSetValue.HeaderText = Common.Resource.Resource.SetValue;
            this.colSetUnit.HeaderText = Common.Resource.Resource.unit;
            this.colSafeValue.HeaderText = Common.Resource.Resource.safetyCondition;
            this.colSafeUnit.HeaderText = Common.Resource.Resource.unit;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }

        private void PopUpWnd_Load(object sender, EventArgs e)
        {
            try
            {
                // Kept raised for the whole fill so CellValueChanged does not compare against
                // _listFirstValue while it is still being built; the finally block lowers it even
                // if filling fails.
                _isLoading = true;
                // One style object is shared by every read-only column; colApplay and colSetValue
                // keep the grid default, so the two editable columns look different.
                DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                columnHeaderStyle.BackColor = SystemColors.Control;
                columnHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                columnHeaderStyle.ForeColor = SystemColors.WindowText;
                columnHeaderStyle.BackColor = Color.FromArgb(230, 230, 230);
                columnHeaderStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                columnHeaderStyle.SelectionForeColor = SystemColors.WindowText;
                columnHeaderStyle.WrapMode = DataGridViewTriState.True;
                this.colIndex.DefaultCellStyle = columnHeaderStyle;
                this.colType.DefaultCellStyle = columnHeaderStyle;
                this.colStandardValue.DefaultCellStyle = columnHeaderStyle;
                this.colStandartUnit.DefaultCellStyle = columnHeaderStyle;
                this.colSetUnit.DefaultCellStyle = columnHeaderStyle;
                this.colSafeValue.DefaultCellStyle = columnHeaderStyle;
                this.colSafeUnit.DefaultCellStyle = columnHeaderStyle;
                // One row per PopupParam.type value 0 to 10. Every handler casts the row index to
                // that type, so row order must match the enum order.
                this.dataGridView1.RowCount = 11;
                // With the 30-pixel row template this gives 12 * 30 + 80 = 440 pixels, enough for
                // the header, the 11 rows and the buttons.
                this.Height = 12 * this.dataGridView1.RowTemplate.Height + 80;
                for (int i = 0; i < 11; i++)
                {
                    var row = this.dataGridView1.Rows[i];
                    var type = (PopupParam.type)i;
                    row.Cells[this.colIndex.Index].Value = (i + 1);
                    // The apply cells get bools straight from _popup.ListChecked; every later
                    // (bool) cast of these cells depends on that.
                    row.Cells[this.colApplay.Index].Value = _popup.ListChecked[i];
                    row.Cells[this.colType.Index].Value = PopupParam.Text(type);
                    // Each case fills the standard value and units, then sets the set value from
                    // _popup.ListItems converted for display, or from a fixed default when the
                    // item is blank. For example, a blank dI item shows 50 mA.
                    switch (type)
                    {
                        case PopupParam.type.capacity:
                            // The capacity row's set value is a percent of _multCap. Writing it
                            // fires CellValueChanged, which fills the safe value column from that
                            // percent even during load.
                            row.Cells[this.colStandardValue.Index].Value = SystemUnit.ToDisplayValueStr(_multCap, Unit.UnitIndex.Capacity, 1000f, true);
                            row.Cells[this.colStandartUnit.Index].Value = "mAh";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                row.Cells[this.colSetValue.Index].Value = _popup.ListItems[i];
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "105";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "%";
                            row.Cells[this.colSafeUnit.Index].Value = "mAh";
                            break;
                        case PopupParam.type.dV:
                            row.Cells[this.colStandardValue.Index].Value = "+/-0.05";
                            row.Cells[this.colStandartUnit.Index].Value = "V";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                // Stored items are in base units. ToDisplayValueStr converts them
                                // for display with a factor of 1000f, and btnOK_Click converts
                                // them back with ToBaseValueStr.
                                row.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(_popup.ListItems[i], Unit.UnitIndex.Voltage, 1000f, true); ;
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "0.05";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "V";
                            break;
                        case PopupParam.type.dI:
                            row.Cells[this.colStandardValue.Index].Value = "+50";
                            row.Cells[this.colStandartUnit.Index].Value = "mA";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                row.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(_popup.ListItems[i], Unit.UnitIndex.Current, 1000f, true); ;
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "50";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "mA";
                            break;
                        case PopupParam.type.HRMinFilterPeriod:
                            row.Cells[this.colStandardValue.Index].Value = "02:00";
                            row.Cells[this.colStandartUnit.Index].Value = "HR:MIN";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                // Time rows hold stored items in a form that SetTimeDispaly turns
                                // into HR:MIN text; btnOK_Click stores the result of GetTime back.
                                row.Cells[this.colSetValue.Index].Value = SystemUnit.SetTimeDispaly(_popup.ListItems[i], false, false);
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "02:00";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "HR:MIN";
                            break;
                        case PopupParam.type.HRmaxFilterPeriod:
                            row.Cells[this.colStandardValue.Index].Value = "00:03";
                            row.Cells[this.colStandartUnit.Index].Value = "HR:MIN";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                row.Cells[this.colSetValue.Index].Value = SystemUnit.SetTimeDispaly(_popup.ListItems[i], false, false);
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "00:03";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "HR:MIN";
                            break;
                        case PopupParam.type.dVMinorBn1:
                            row.Cells[this.colStandardValue.Index].Value = "+/-100";
                            row.Cells[this.colStandartUnit.Index].Value = "mV";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                row.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(_popup.ListItems[i], Unit.UnitIndex.Deg, 1000f, true); ;
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "100";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "mV";
                            break;
                        case PopupParam.type.REstMajorMinChgError:
                        case PopupParam.type.REstMajorMinDchgError:
                            row.Cells[this.colStandardValue.Index].Value = "+/-5";
                            row.Cells[this.colStandartUnit.Index].Value = "%";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                // Percent rows show the stored string unchanged, and btnOK_Click
                                // saves it unchanged.
                                row.Cells[this.colSetValue.Index].Value = _popup.ListItems[i];
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "5";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "%";
                            break;
                        case PopupParam.type.dTempChgMin:
                            row.Cells[this.colStandardValue.Index].Value = "+/-2";
                            row.Cells[this.colStandartUnit.Index].Value = "℃";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                row.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(_popup.ListItems[i], Unit.UnitIndex.Tmp, 1000f, true); ;
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "2";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "℃";
                            break;
                        case PopupParam.type.dTempEnvMin:
                            // This row has no standard value and no default. When _isPopupSet is
                            // false its set value stays null, and it is recorded as an empty
                            // string in _listFirstValue.
                            if (_isPopupSet)
                            {
                                if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                                {
                                    row.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(_popup.ListItems[i], Unit.UnitIndex.Tmp, 1000f, true);
                                }
                                else
                                {
                                    row.Cells[this.colSetValue.Index].Value = "";
                                }
                            }
                            row.Cells[this.colSetUnit.Index].Value = "℃";
                            break;
                        case PopupParam.type.socCuttoffCheck:
                            // Like the capacity row, this row's set value is also turned into a
                            // safe value by CellValueChanged as a percent of _multCap.
                            row.Cells[this.colStandardValue.Index].Value = "60%";
                            row.Cells[this.colStandartUnit.Index].Value = "%";
                            if (!string.IsNullOrWhiteSpace(_popup.ListItems[i]))
                            {
                                row.Cells[this.colSetValue.Index].Value = _popup.ListItems[i];
                            }
                            else
                            {
                                row.Cells[this.colSetValue.Index].Value = "60";
                            }
                            row.Cells[this.colSetUnit.Index].Value = "%";
                            break;
                        default:
                            break;
                    }
                    // Values are appended in row order, so _listFirstValue[i] matches row i. A
                    // null cell becomes "", the same mapping that CellValueChanged and btnOK_Click
                    // use when they compare.
                    if (row.Cells[this.colSetValue.Index].Value == null)
                    {
                        _listFirstValue.Add("");
                    }
                    else
                    {
                        _listFirstValue.Add(row.Cells[this.colSetValue.Index].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops filling early, leaving later rows blank and _listFirstValue
                // shorter than 11, so later lookups by row index throw and are logged by their own
                // handlers.
                LogFile.LogErr("PopUpWnd_Load " + ex.ToString());
            }
            finally
            {
                _isLoading = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // OnApply reports any problems in a message box, and the dialog stays open.
                if (!OnApply()) return;
                bool bChanged = false;

                // Detects any difference from the loaded state: a check box that differs from
                // _popup.ListChecked, or a set value whose text differs from _listFirstValue. For
                // dTempEnvMin only the check box is compared.
                for (int i = 0; i < 11; i++)
                {
                    DataGridViewRow row = this.dataGridView1.Rows[i];
                    // The cast assumes the apply cell holds a bool, as PopUpWnd_Load set it; a
                    // null would throw and be logged below.
                    if ((bool)row.Cells[this.colApplay.Index].Value != _popup.ListChecked[i])
                    {
                        bChanged = true;
                        break;
                    }
                    if (i != (int)PopupParam.type.dTempEnvMin)
                    {
                        string strValue = string.Empty;
                        if (row.Cells[this.colSetValue.Index].Value != null)
                        {
                            strValue = row.Cells[this.colSetValue.Index].Value.ToString();
                        }
                        if (strValue != _listFirstValue[i])
                        {
                            bChanged = true;
                            break;
                        }
                    }
                }
                //判断是否需要输入密码
                if (bChanged && CheckPwd != null)
                {
                    // A password is asked for only when something changed and a handler is
                    // attached; an unchanged table saves without it.
                    if (!CheckPwd(true)) return;
                }

                // Writes back every row's check box. A set value is written only when it is
                // non-blank, converted to its stored form according to the row type.
                for (int i = 0; i < 11; i++)
                {
                    DataGridViewRow row = this.dataGridView1.Rows[i];
                    _popupResult.ListChecked[i] = ((bool)row.Cells[this.colApplay.Index].Value);
                    DataGridViewCell cell = row.Cells[this.colSetValue.Index];
                    if (cell.Value != null)
                    {
                        string value = cell.Value.ToString();
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            PopupParam.type index = (PopupParam.type)i;
                            switch (index)
                            {
                                case PopupParam.type.HRMinFilterPeriod:
                                case PopupParam.type.HRmaxFilterPeriod:
                                    // Time text becomes milliseconds through GetTime; for example,
                                    // "2:30" is stored as "9000000".
                                    _popupResult.ListItems[i] = GetTime(value).ToString();
                                    break;
                                case PopupParam.type.dV:
                                    _popupResult.ListItems[i] = SystemUnit.ToBaseValueStr(value, Unit.UnitIndex.Voltage);
                                    break;
                                case PopupParam.type.dI:
                                    _popupResult.ListItems[i] = SystemUnit.ToBaseValueStr(value, Unit.UnitIndex.Current);
                                    break;
                                case PopupParam.type.dVMinorBn1:
                                    _popupResult.ListItems[i] = SystemUnit.ToBaseValueStr(value, Unit.UnitIndex.Deg);
                                    break;
                                case PopupParam.type.dTempChgMin:
                                case PopupParam.type.dTempEnvMin:
                                    _popupResult.ListItems[i] = SystemUnit.ToBaseValueStr(value, Unit.UnitIndex.Tmp);
                                    break;
                                case PopupParam.type.capacity:
                                case PopupParam.type.REstMajorMinChgError:
                                case PopupParam.type.REstMajorMinDchgError:
                                case PopupParam.type.socCuttoffCheck:
                                    _popupResult.ListItems[i] = value;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                // Setting DialogResult to OK is what tells a ShowDialog caller to read
                // PopupResult.
                Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("btnOK_Click " + ex.ToString());
            }
        }

        /// <summary>
        /// Collects every problem into one message instead of stopping at the first. A blank or "0"
        /// _multCap is always an error, even when no percent-based row is applied. For applied
        /// rows, a blank set value is an error, as is a time row failing IsTime, or any other row
        /// that does not parse as a number or is negative.
        /// </summary>
        private bool OnApply()
        {
            List<string> listMessage = new List<string>();
            if (string.IsNullOrWhiteSpace(_multCap) || _multCap == "0")
            {
                listMessage.Add(string.Format(Common.Resource.Resource1.canNotEmpty, Common.Resource.Resource.CapHStandard));
            }
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                DataGridViewRow row = this.dataGridView1.Rows[i];
                DataGridViewCell cellApplay = row.Cells[this.colApplay.Index];
                DataGridViewCell cellValue = row.Cells[this.colSetValue.Index];
                // Rows whose apply box is clear are skipped entirely, so their set value may be
                // blank or malformed.
                if ((bool)cellApplay.Value)
                {
                    PopupParam.type type = (PopupParam.type)i;
                    if (cellValue.Value == null || string.IsNullOrWhiteSpace(cellValue.Value.ToString()))
                    {
                        listMessage.Add(string.Format(Common.Resource.Resource1.canNotEmpty, PopupParam.Text(type)));
                    }
                    else
                    {
                        string value = cellValue.Value.ToString();
                        if (type == PopupParam.type.HRMinFilterPeriod || type == PopupParam.type.HRmaxFilterPeriod)
                        {
                            if (!IsTime(value))
                            {
                                listMessage.Add(string.Format(Common.Resource.Resource1.formatError, PopupParam.Text(type)));
                            }
                        }
                        else
                        {
                            double dValue = 0;
                            if (!double.TryParse(value, out dValue))
                            {
                                listMessage.Add(string.Format(Common.Resource.Resource1.formatError, PopupParam.Text(type)));
                            }
                            else
                            {
                                // Unlike CellValidating, this check lets zero pass.
                                if (dValue < 0)
                                {
                                        listMessage.Add(string.Format(Common.Resource.Resource1.pleaseInputUNumber, PopupParam.Text(type)));
                                    }
                                }
                            }
                        }
                    }
                }
            // Messages are joined with CRLF into a single box, and returning false blocks the
            // save.
            if (listMessage.Count > 0)
            {
                string strMessage = string.Empty;
                foreach (string message in listMessage)
                {
                    strMessage += message + "\r\n";
                }
                MessageBox.Show(strMessage);
                return false;
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing PopupResult, so the caller sees it as Init left it.
            Close();
        }

        /// <summary>
        /// 用于显示红色字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skips header-row events and any index outside the 11 rows before casting the row
                // index to a type.
                if (e.RowIndex < 0 || e.RowIndex >= 11) return;
                PopupParam.type type = (PopupParam.type)e.RowIndex;
                DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
                DataGridViewCell cellSafeValue = row.Cells[this.colSafeValue.Index];
                DataGridViewCell cellValue = row.Cells[this.colSetValue.Index];
                DataGridViewCell cellApplay = row.Cells[this.colApplay.Index];
                // During load _listFirstValue is incomplete, so colouring is skipped. Afterwards,
                // a set value or apply box that differs from its loaded state turns red on yellow,
                // and changing it back restores the default colours through Color.Empty.
                if (!_isLoading)
                {
                    if (_listFirstValue[e.RowIndex] != (cellValue.Value == null ? "" : cellValue.Value.ToString()))
                    {
                        cellValue.Style.ForeColor = Color.Red;
                        cellValue.Style.SelectionForeColor = Color.Red;
                        cellValue.Style.BackColor = Color.Yellow;
                    }
                    else
                    {
                        cellValue.Style.ForeColor = Color.Empty;
                        cellValue.Style.SelectionForeColor = Color.Empty;
                        cellValue.Style.BackColor = Color.Empty;
                    }
                    if ((bool)cellApplay.Value != _popup.ListChecked[e.RowIndex])
                    {
                        cellApplay.Style.ForeColor = Color.Red;
                        cellApplay.Style.SelectionForeColor = Color.Red;
                        cellApplay.Style.BackColor = Color.Yellow;
                    }
                    else
                    {
                        cellApplay.Style.ForeColor = Color.Empty;
                        cellApplay.Style.SelectionForeColor = Color.Empty;
                        cellApplay.Style.BackColor = Color.Empty;
                    }
                }
                // Only set-value edits recompute the safe value, and only for the capacity and
                // socCuttoffCheck rows. This part also runs during load, which is how the safe
                // values first appear.
                if (e.ColumnIndex != this.colSetValue.Index) return;
                if (type == PopupParam.type.capacity || type == PopupParam.type.socCuttoffCheck)
                {
                    // A blank capacity or a blank set value shows a safe value of "0".
                    if (string.IsNullOrWhiteSpace(_multCap) || cellValue.Value == null || string.IsNullOrWhiteSpace(cellValue.Value.ToString()))
                    {
                        cellSafeValue.Value = "0";
                    }
                    else
                    {
                        // Safe value = _multCap * percent / 100; for example, _multCap "2000" with
                        // 105 gives 2100 before display conversion. Non-numeric text makes Parse
                        // throw; the error is logged and the old safe value stays.
                        double dPercent = double.Parse(cellValue.Value.ToString());
                        double dValue = double.Parse(_multCap);
                        dValue = dValue * dPercent / 100.0;
                        cellSafeValue.Value = SystemUnit.ToDisplayValueStr(dValue, Unit.UnitIndex.Capacity, 1000f, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PopUpWnd.dataGridView1_CellValueChanged " + ex.ToString());
            }
        }

        /// <summary>
        /// 用于转换时间的格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != this.colSetValue.Index) return;
                PopupParam.type type = (PopupParam.type)e.RowIndex;
                // Normalises time rows after an edit. Input that GetTime turns into a non-zero
                // value is rewritten by SetTimeDispaly. Input that gives 0, whether invalid text,
                // "0" or "0:0", clears the cell. Nothing is rewritten while _multCap is blank.
                if (type == PopupParam.type.HRMinFilterPeriod || type == PopupParam.type.HRmaxFilterPeriod)
                {
                    DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[this.colSetValue.Index];
                    if (!string.IsNullOrWhiteSpace(_multCap) && cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        ulong lTime = GetTime(cell.Value.ToString());
                        if (lTime == 0)
                        {
                            cell.Value = null;
                        }
                        else
                        {
                            cell.Value = SystemUnit.SetTimeDispaly(lTime, false, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PopUpWnd.dataGridView1_CellEndEdit " + ex.ToString());
            }
        }

        /// <summary>
        /// 显示控制框触发
        /// 用于控制限制输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only the LimitTextBox editor of colSetValue is configured. The row type picks
                // the input kind and the bounds; for example, the two percent-error rows accept
                // floats from 0 to 655.35.
                if (!(e.Control is LimitTextBox)) return;
                if (this.dataGridView1.CurrentCell.ColumnIndex != this.colSetValue.Index) return;
                LimitTextBox textBox = (LimitTextBox)e.Control;
                switch ((PopupParam.type)this.dataGridView1.CurrentCell.RowIndex)
                {
                    case PopupParam.type.capacity:
                        textBox.TextInputType = LimitTextBox.InputType.Float;
                        textBox.Max = 10000;
                        textBox.Min = 0;
                        break;
                    case PopupParam.type.dV:
                    case PopupParam.type.dI:
                        textBox.TextInputType = LimitTextBox.InputType.Float;
                        textBox.Max = 1000000;
                        textBox.Min = 0;
                        break;
                    case PopupParam.type.HRMinFilterPeriod:
                    case PopupParam.type.HRmaxFilterPeriod:
                        // Time rows take Time input capped at 7 characters and get no Min or Max
                        // here.
                        textBox.TextInputType = LimitTextBox.InputType.Time;
                        textBox.MaxLength = 7;
                        break;
                    case PopupParam.type.dVMinorBn1:
                        textBox.TextInputType = LimitTextBox.InputType.Float;
                        textBox.Max = 1000000;
                        textBox.Min = 0;
                        break;
                    case PopupParam.type.REstMajorMinChgError:
                    case PopupParam.type.REstMajorMinDchgError:
                        textBox.TextInputType = LimitTextBox.InputType.Float;
                        textBox.Max = 655.35;
                        textBox.Min = 0;
                        break;
                    case PopupParam.type.dTempChgMin:
                    case PopupParam.type.dTempEnvMin:
                        textBox.TextInputType = LimitTextBox.InputType.Float;
                        textBox.Max = 10000;
                        textBox.Min = 0;
                        break;
                    case PopupParam.type.socCuttoffCheck:
                        textBox.TextInputType = LimitTextBox.InputType.Float;
                        textBox.Max = 1000;
                        textBox.Min = 0;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridView1_EditingControlShowing " + ex.ToString());
            }
        }

        /// <summary>
        /// 检验输入的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if (e.ColumnIndex != this.colSetValue.Index) return;
                // Blank input is accepted here; OnApply later rejects it, but only for applied
                // rows.
                if (e.FormattedValue == null || string.IsNullOrWhiteSpace(e.FormattedValue.ToString())) return;
                string strValue = e.FormattedValue.ToString();
                PopupParam.type type = (PopupParam.type)e.RowIndex;
                // Time rows must pass IsTime. Every other row must parse as a double and be
                // non-negative, and, except on the dVMinorBn1 row, must not count as zero by
                // BTS.IsZero. Setting e.Cancel keeps focus in the cell.
                if (type == PopupParam.type.HRMinFilterPeriod || type == PopupParam.type.HRmaxFilterPeriod)
                {
                    if (!IsTime(strValue))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                }
                else
                {
                    double dValue = 0;
                    if (!double.TryParse(strValue, out dValue))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                    else
                    {
                        if (dValue < 0)
                        {
                            MessageBox.Show(Common.Resource.Resource.pleaseInputUNumber);
                            e.Cancel = true;
                        }
                        if (BTS.IsZero(dValue) && e.RowIndex != (int)PopupParam.type.dVMinorBn1)
                        {
                            MessageBox.Show(Common.Resource.Resource.pleaseInputUNumber);
                            e.Cancel = true;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PopUpWnd.dataGridView1_CellValidating " + ex.ToString());
            }
        }

        /// <summary>
        /// 检查输入的内容是否为时分秒
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool IsTime(string str)
        {
            // Accepts two forms: plain digits, which GetTime reads as minutes, or text ending in
            // digits, a colon and digits, read as hours and minutes. Whitespace anywhere is
            // removed first, so "1 : 30" passes.
            if (string.IsNullOrWhiteSpace(str))
            {
                return false;
            }
            str = Regex.Replace(str, @"\s", "");
            Regex regex = new Regex(@"^(\d+)$", RegexOptions.IgnorePatternWhitespace);
            if (regex.IsMatch(str))
            {
                return true;
            }
            // Only the end of this pattern is anchored, so it matches whenever the text ends with
            // digits:digits.
            Regex regex2 = new Regex(@"((\d+):(\d+))$", RegexOptions.IgnorePatternWhitespace);
            if (regex2.IsMatch(str))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取时间的字符串
        /// 去掉空格
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public ulong GetTime(string str)
        {
            // Returns milliseconds. "H:M" gives (H * 60 + M) * 60 * 1000, so "1:30" gives 5400000;
            // a bare number is read as minutes, so "45" gives 2700000. Blank or non-time text
            // gives 0, which CellEndEdit treats as clearing the cell.
            if (string.IsNullOrWhiteSpace(str))
            {
                return 0;
            }
            if (!IsTime(str))
            {
                return 0;
            }
            ulong lTime = 0;
            string[] listTime = str.Split(':');
            // A part that fails ulong.TryParse counts as 0. Text with two or more colons takes the
            // else branch and keeps only the first part as minutes; for example, "1:2:3" gives
            // 60000.
            if (listTime.Length == 2)
            {
                ulong t1 = 0;
                ulong t2 = 0;
                ulong.TryParse(listTime[0], out t1);
                ulong.TryParse(listTime[1], out t2);
                lTime = (t1 * 60 + t2) * 60 * 1000;
            }
            else
            {
                ulong.TryParse(listTime[0], out lTime);
                lTime = lTime * 60 * 1000;
            }
            return lTime;
        }

        /// <summary>
        /// A click below the last row's displayed rectangle clears the current cell. The r.Bottom
        /// &gt; 0 test skips this when the last row is scrolled out of view and its rectangle is
        /// empty.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.dataGridView1.RowCount > 0)
                {
                    var r = this.dataGridView1.GetRowDisplayRectangle(this.dataGridView1.RowCount - 1, false);
                    if (r.Bottom > 0 && e.Y > r.Bottom)
                    {
                        this.dataGridView1LoseFouse();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PopUpWnd.dataGridView1_MouseClick " + ex.ToString());
            }

        }

        public void dataGridView1LoseFouse()
        {
            try
            {
                // Clearing CurrentCell ends any edit in progress, which runs the validation and
                // end-edit handlers; any exception from the change is swallowed and the current
                // cell stays as it was.
                this.dataGridView1.CurrentCell = null;
            }
            catch
            {

            }
        }

        private void PopUpWnd_Click(object sender, EventArgs e)
        {
            // A click on the form outside the grid also ends editing.
            dataGridView1LoseFouse();
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //绘制一个框在重点关注的列上
            try
            {
                // Replaces default drawing for data cells. It fills the cell with the selection or
                // normal back colour, draws a top grid line for rows after the first plus the
                // bottom and right lines, and adds a 3-pixel green frame on row 0's standard value
                // and row 9's set value.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                DataGridView dg = sender as DataGridView;
                if (dg == null) return;
                // Width and height minus one keep the painted content inside the grid lines drawn
                // on the cell's last pixel column and row.
                Rectangle r = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                Brush brush;
                if (dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {
                    brush = new SolidBrush(e.CellStyle.SelectionBackColor);
                }
                else
                {
                    brush = new SolidBrush(e.CellStyle.BackColor);
                }
                e.Graphics.FillRectangle(brush, e.CellBounds);
                Pen p = new Pen(dg.GridColor, 1f);
                if (e.RowIndex != 0)
                {
                    // The top line is drawn one pixel above the cell, over the previous row's
                    // bottom edge; row 0 skips it because the header sits above.
                    e.Graphics.DrawLine(p, e.CellBounds.Left, e.CellBounds.Top - 1, e.CellBounds.Right - 1, e.CellBounds.Top - 1);
                }
                e.Graphics.DrawLine(p, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                if (e.RowIndex == 0 && e.ColumnIndex == this.colStandardValue.Index || e.RowIndex == 9 && e.ColumnIndex == this.colSetValue.Index)
                {
                    p = new Pen(Color.Green, 3f);
                    r = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                    e.Graphics.DrawRectangle(p, r);
                }
                e.PaintContent(r);
                // Handled stops the grid from painting the cell again over this custom drawing.
                e.Handled = true;
            }
            catch(Exception ex)
            {
                LogFile.LogErr("PopUpWnd.dataGridView1_CellPainting " + ex.ToString());
            }
        }
    }
}
