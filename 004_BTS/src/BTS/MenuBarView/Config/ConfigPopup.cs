/*
 * Shows and edits eleven popup thresholds from a SystemSet's PopUp parameters, one grid row per
 * PopupParam.type value in row order. SetConfigToDisplay fills the rows from the stored check
 * flags and item strings, converting them to display units or falling back to defaults.
 * GetConfigFromDisplay converts the edited text back and writes it into the same lists.
 * SetConfigToDisplay has to run first, because setting the grid's RowCount is what creates the
 * rows that GetConfigFromDisplay indexes. Cell validation checks time and number formats while a
 * value is edited, and clicks on the form or grid are passed on through OnClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;
using Common;
namespace BTS.MenuBarView.Config
{
    public partial class ConfigPopup : Form
    {
        public ConfigPopup()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's header texts with resource strings; colType is not touched here,
        /// so it keeps its designer header.
        /// </summary>
        void RefreshLanguage()
        {
            lblPopUpSet.Text = Common.Resource.Resource.PopUpPrtSet;
            this.colIndex.HeaderText = Common.Resource.Resource.index;
            this.colApplay.HeaderText = Common.Resource.Resource.applay;
            this.colStandardValue.HeaderText = Common.Resource.Resource.StandardValue;
            this.colStandartUnit.HeaderText = Common.Resource.Resource.unit;
            this.colSetValue.HeaderText = Common.Resource.Resource.SetValue;
        }

        /// <summary>
        /// Row i shows the setting whose PopupParam.type value is i, so the enum order decides the
        /// row order, and ListChecked and ListItems need at least 11 entries each. Any exception,
        /// such as a short list, is caught and logged, and the rows filled so far stay as they are.
        /// </summary>
        public void SetConfigToDisplay(Common.SystemSet sysSet)
        {
            try
            {
                PopupParam pp = sysSet.PopUp;

                //定义字体格式
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                // This style greys the read-only columns, while colApplay and colSetValue keep the
                // grid default so they look editable.
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                cellStyle.BackColor = System.Drawing.SystemColors.Control;
                cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                cellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                cellStyle.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
                cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
                cellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                cellStyle.WrapMode = DataGridViewTriState.True;
                this.colIndex.DefaultCellStyle = cellStyle;
                this.colType.DefaultCellStyle = cellStyle;
                this.colStandardValue.DefaultCellStyle = cellStyle;
                this.colStandartUnit.DefaultCellStyle = cellStyle;
                
                // Setting RowCount creates eleven empty rows, since the grid doesn't let the user
                // add rows. With the designer's row height of 30, the form becomes 12 * 30 + 80 =
                // 440 pixels tall.
                this.dataGridView1.RowCount = 11;
                this.Height = 12 * this.dataGridView1.RowTemplate.Height + 80;
                for (int i = 0; i < 11; ++i)
                {
                    DataGridViewRow r = this.dataGridView1.Rows[i];
                    r.Cells[this.colIndex.Index].Value = i + 1;
                    // The check cell gets the stored flag, and GetConfigFromDisplay later casts it
                    // straight back to bool.
                    r.Cells[this.colApplay.Index].Value = pp.ListChecked[i];
                    r.Cells[this.colType.Index].Value = PopupParam.Text((PopupParam.type)i);
                    switch ((PopupParam.type)i)
                    {
                        // Each case fills the standard value, the unit and the set value, and a
                        // blank stored item shows the case's default text instead. Capacity has no
                        // standard value, and its stored text is shown unchanged.
                        case PopupParam.type.capcity:
                            r.Cells[this.colStandartUnit.Index].Value = "mAh";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                r.Cells[this.colSetValue.Index].Value = pp.ListItems[i];
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "105";
                            }
                            break;
                        case PopupParam.type.voltage:
                            r.Cells[this.colStandardValue.Index].Value = "+/-0.05";
                            r.Cells[this.colStandartUnit.Index].Value = "V";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                // Voltage text is formatted with the V unit. GetConfigFromDisplay
                                // reverses this with ToBaseValueStr on the same unit.
                                r.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(pp.ListItems[i],
                                    Unit.UnitIndex.V, 1000, true);
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "0.05";
                            }
                            break;
                        case PopupParam.type.disCharge:
                            r.Cells[this.colStandardValue.Index].Value = "+50";
                            r.Cells[this.colStandartUnit.Index].Value = "mA";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                r.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(pp.ListItems[i],
                                   Unit.UnitIndex.A, 1000, true);
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "50";
                            }
                            break;
                        case PopupParam.type.timeCharge:
                            r.Cells[this.colStandardValue.Index].Value = "02:00";
                            r.Cells[this.colStandartUnit.Index].Value = "HR:MIN";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                // What is stored is GetTime's millisecond count as text, and it is
                                // shown through SetTimeDispaly under the HR:MIN unit.
                                r.Cells[this.colSetValue.Index].Value = SystemUnit.SetTimeDispaly(
                                    pp.ListItems[i], false, false);
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "02:00";
                            }
                            break;
                        case PopupParam.type.timeDisCharge:
                            r.Cells[colStandardValue.Index].Value = "00:03";
                            r.Cells[colStandartUnit.Index].Value = "HR:MIN";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                r.Cells[this.colSetValue.Index].Value = SystemUnit.SetTimeDispaly(
                                    pp.ListItems[i], false, false);
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "00:03";

                            }
                            break;
                        case PopupParam.type.deltVDetch:
                            r.Cells[this.colStandardValue.Index].Value = "+/-100";
                            r.Cells[this.colStandartUnit.Index].Value = "mV";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                r.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(
                                    pp.ListItems[i], Unit.UnitIndex.mV, 1000, true);
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "100";
                            }
                            break;
                        // Both capacity ratios share one standard, unit and default of 5 percent,
                        // and their stored text is shown as it is.
                        case PopupParam.type.disCap://放电容量比
                        case PopupParam.type.charCap://充电容量比
                            r.Cells[this.colStandardValue.Index].Value = "+/-5";
                            r.Cells[this.colStandartUnit.Index].Value = "%";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                r.Cells[this.colSetValue.Index].Value = pp.ListItems[i];
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "5";
                            }
                            break;
                        case PopupParam.type.temperature:
                            r.Cells[this.colStandardValue.Index].Value = "+/-2";
                            r.Cells[this.colStandartUnit.Index].Value = "℃";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                r.Cells[this.colSetValue.Index].Value = SystemUnit.ToDisplayValueStr(
                                    pp.ListItems[i], Unit.UnitIndex.Temp, 1000, true);
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "2";
                            }
                            break;
                        case PopupParam.type.coulombyEff:
                            // Coulomb efficiency gets no value, standard or unit, and its set cell
                            // is locked and left empty. GetConfigFromDisplay therefore skips that
                            // row and leaves its stored item as it was.
                            r.Cells[this.colSetValue.Index].ReadOnly = true;
                            continue;
                        case PopupParam.type.SOC:
                            r.Cells[this.colStandardValue.Index].Value = "60%";
                            r.Cells[this.colStandartUnit.Index].Value = "%";
                            if (!string.IsNullOrWhiteSpace(pp.ListItems[i]))
                            {
                                r.Cells[this.colSetValue.Index].Value = pp.ListItems[i];
                            }
                            else
                            {
                                r.Cells[this.colSetValue.Index].Value = "60";
                            }
                            break;
                        // A row whose type has no case keeps only its index, check box and type
                        // text.
                        default:
                            continue;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PopUpWnd_Load " + ex.ToString());
            }
        }

        /// <summary>
        /// Check flags are written for all eleven rows. Item strings are written only where the set
        /// cell holds non-blank text, so clearing a cell keeps the earlier stored value.
        /// Rows[0..10] are indexed directly, which needs SetConfigToDisplay to have created them.
        /// Unlike SetConfigToDisplay, nothing here is caught, so a failure reaches the caller.
        /// </summary>
        public void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            PopupParam pp = sysSet.PopUp;
            for (int i = 0; i < 11; ++i)
            {
                DataGridViewRow r = this.dataGridView1.Rows[i];
                pp.ListChecked[i] = (bool)r.Cells[this.colApplay.Index].Value;
                DataGridViewCell cell = r.Cells[this.colSetValue.Index];
                if (cell.Value == null)
                    continue;
                string str = cell.Value.ToString();
                if (string.IsNullOrWhiteSpace(str))
                    continue;
                switch ((PopupParam.type)i)
                {
                    case PopupParam.type.capcity:
                    case PopupParam.type.disCap:
                    case PopupParam.type.charCap:
                    case PopupParam.type.SOC:
                        pp.ListItems[i] = str;
                        break;
                    case PopupParam.type.timeCharge:
                    case PopupParam.type.timeDisCharge:
                        // Time text is stored as milliseconds, so "02:00" is stored as "7200000".
                        pp.ListItems[i] = GetTime(str).ToString();
                        break;
                    case PopupParam.type.voltage:
                        pp.ListItems[i] = SystemUnit.ToBaseValueStr(str, Unit.UnitIndex.V);
                        break;
                    case PopupParam.type.disCharge:
                        pp.ListItems[i] = SystemUnit.ToBaseValueStr(str, Unit.UnitIndex.A);
                        break;
                    case PopupParam.type.deltVDetch:
                        pp.ListItems[i] = SystemUnit.ToBaseValueStr(str, Unit.UnitIndex.mV);
                        break;
                    // Coulomb efficiency is converted with the temperature unit, the same way as
                    // temperature.
                    case PopupParam.type.temperature:
                    case PopupParam.type.coulombyEff:
                        pp.ListItems[i] = SystemUnit.ToBaseValueStr(str, Unit.UnitIndex.Temp);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs when an edited cell is left. Setting e.Cancel keeps the edit open until the text
        /// passes. Blank text is let through, and GetConfigFromDisplay reads it as keeping the
        /// stored value. If an exception occurs, it is logged and the edit is accepted.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;
                else if (e.ColumnIndex != this.colSetValue.Index)
                    return;
                else if (e.FormattedValue == null || string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                    return;
                string str = e.FormattedValue.ToString();
                // The row index is read as the PopupParam.type, matching the row order that
                // SetConfigToDisplay used.
                PopupParam.type pt = (PopupParam.type)e.RowIndex;
                if (pt == PopupParam.type.timeCharge || pt == PopupParam.type.timeDisCharge)
                {
                    if (!IsTime(str))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    double num = 0;
                    if (!double.TryParse(str, out num))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                        return;
                    }
                    // Negative numbers are refused. Zero, as judged by IsZero, is refused on every
                    // numeric row except index 5, which alone may hold 0.
                    if (num < 0)
                    {
                        MessageBox.Show(Common.Resource.Resource.pleaseInputUNumber);
                        e.Cancel = true;
                        return;
                    }
                    else if (Common.BTS.IsZero(num) && e.RowIndex != 5)
                    {
                        MessageBox.Show(Common.Resource.Resource.pleaseInputUNumber);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PopUpWnd.dataGridView1_CellValidating " + ex.ToString());
            }
        }

        /// <summary>
        /// Accepts whole minutes ("90") or hours:minutes ("1:30") once all whitespace is removed.
        /// The minutes after the colon are not limited to 59, so "0:90" also passes. Signs,
        /// decimals and extra colons fail.
        /// </summary>
        public bool IsTime(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return false;
            str = Regex.Replace(str, @"\s", "");
            Regex reg1 = new Regex(@"^(\d+)$", RegexOptions.IgnorePatternWhitespace);
            if (reg1.IsMatch(str))
                return true;
            Regex reg2 = new Regex(@"^((\d+):(\d+))$", RegexOptions.IgnorePatternWhitespace);
            if (reg2.IsMatch(str))
                return true;
            return false;
        }

        /// <summary>
        /// Converts text accepted by IsTime to milliseconds: "1:30" gives (1*60+30)*60*1000 =
        /// 5,400,000, and "3" gives 3*60*1000 = 180,000. Blank or rejected text returns 0, and a
        /// digit run too long for UInt64 fails TryParse and counts as 0.
        /// </summary>
        public UInt64 GetTime(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return 0;
            if (!IsTime(str))
                return 0;
            // Whitespace is removed as IsTime removes it, so "1 2" is read as the 12 it accepted.
            str = Regex.Replace(str, @"\s", "");
            UInt64 t = 0;
            string[] sl = str.Split(':');
            // Two parts mean hours:minutes. IsTime allows at most one colon, so the else branch
            // handles only the bare-minutes form.
            if (sl.Length == 2)
            {
                UInt64 t1 = 0, t2 = 0;
                UInt64.TryParse(sl[0], out t1);
                UInt64.TryParse(sl[1], out t2);
                t = (t1 * 60 + t2) * 60 * 1000;
            }
            else
            {
                UInt64.TryParse(sl[0], out t);
                t = t * 60 * 1000;
            }
            return t;
        }

        /// <summary>
        /// Raised for clicks on the form background and on the grid, since the designer wires both
        /// Click events to ConfigPush_Click; the original sender is passed through.
        /// </summary>
        public event EventHandler OnClicked;
        private void ConfigPush_Click(object sender, System.EventArgs e)
        {
            if(OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }
        /// <summary>
        /// InitializeComponent leaves components unassigned, so the null check keeps Dispose from
        /// failing before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
