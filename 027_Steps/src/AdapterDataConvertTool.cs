/*
 * Turns a typed number into the bytes an adapter would send for a chosen protocol, data content
 * type, byte order, data type and special conversion, and shows them as hex. The combo-box
 * handlers show or hide option rows inside flowLayoutPanel1, and each change raises its Layout
 * event, where FlowLayoutPanelLayout shrinks or grows the panel and the window by the heights of
 * hidden rows. btnCalc_Click reads the selections into an InsertDataFormat, validates it with
 * CheckDataType, then GetCalcValue produces the byte list shown in txtOutPut. Init must run after
 * InitializeComponent, because it records the designed panel height and checkbox width that the
 * layout methods later measure against.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps
{
    public partial class AdapterDataConvertTool : Form
    {
        #region 参数定义

        /// <summary>
        /// Height of flowLayoutPanel1 with every row counted, taken once in Init;
        /// FlowLayoutPanelLayout subtracts hidden rows from it, so it must not be updated after
        /// rows are hidden.
        /// </summary>
        int _initHeight = 0;//flowLayoutPanel1新增的时候初始高度  
        /// <summary>
        /// Designed width of checkBoxContain, kept because RefreshPanelIntegerLenLayout moves the
        /// checkbox and needs its width to place it against the panel's right edge.
        /// </summary>
        int nCheckBoxContainWidth = 0;//checkBoxContain的宽度

        #endregion

        #region 初始化与释放
        public AdapterDataConvertTool()
        {
            InitializeComponent();
            // Localized texts are set before Init so that the combo lists and layout built in Init
            // see the final labels.
            RefreshLanguage();
            Init();
            Icon = Common.ProgramImage.Icon;
        }

        //刷新语言
        private void RefreshLanguage()
        {
            //界面资源
            Text = Resource.DataConvertTool;
            lblProtoType.Text = Resource.ProtoType;
            lblDataContentType.Text = Resource.DataContentFormat;
            lblEndianType.Text = Resource.Order;
            lblDataType.Text = Resource.dataType;
            lblSpecifyTransferType.Text = Resource.SpecifyParseType;
            checkBoxCurrSave.Text = Resource.DataConvertASCII;
            lblIntegerLen.Text = Resource.IntegerLen;
            checkBoxContain.Text = Resource.ContainNegativeSign;
            // The tooltip repeats the localized label, which may not show in full once
            // RefreshPanelIntegerLenLayout moves or narrows the row.
            this.toolTip1.SetToolTip(this.checkBoxContain, this.checkBoxContain.Text);
            lblDecimalLen.Text = Resource.decimalPoint;
            groupBoxInput.Text = Resource.Input;
            groupBoxOutPut.Text = Resource.Output;
            btnCalc.Text = Resource.Calc;
            btnClear.Text = Resource.Clear;
        }

        //初始化界面参数
        void Init()
        {
            // Read before any handler hides rows, so it still reflects the full designed height.
            _initHeight = flowLayoutPanel1.Height;

            nCheckBoxContainWidth = checkBoxContain.Width;

            comboBoxProtoType.Items.Clear();
            foreach (AdapterEnum.ProtocolTypes value in AdapterEnum.DefaultProtoTypes)
            {
                comboBoxProtoType.Items.Add(AdapterEnum.Text(value));
            }
            // Setting SelectedIndex raises comboBoxProtoType_SelectedIndexChanged, so the
            // content-type row is shown or hidden right away.
            comboBoxProtoType.SelectedIndex = 0;

            comboBoxDataContentType.Items.Clear();
            foreach (AdapterEnum.DataContentTypes value in AdapterEnum.DefaultWriteDataContentTypes)
            {
                comboBoxDataContentType.Items.Add(AdapterEnum.Text(value));
            }

            comboBoxDataContentType.SelectedIndex = 0;

            comboBoxEndianType.Items.Clear();
            foreach (AdapterEnum.EndianTypes value in AdapterEnum.DefaultEndianTypes)
            {
                comboBoxEndianType.Items.Add(AdapterEnum.Text(value));
            }

            // Byte order is chosen by matching the item text rather than by index, so
            // low-byte-first is the default wherever it sits in the list.
            comboBoxEndianType.Text = AdapterEnum.Text(AdapterEnum.EndianTypes.ING_LOWBYTE_FIRST);

            comboBoxDataType.Items.Clear();
            foreach (AdapterEnum.DataTypes value in AdapterEnum.DefaultDataTypes)
            {
                comboBoxDataType.Items.Add(AdapterEnum.Text(value));
            }
            comboBoxDataType.SelectedIndex = 0;

            comboBoxSpecifyTransferType.Items.Clear();
            foreach (AdapterEnum.SpecialEndianTypes value in AdapterEnum.DefaultSpecialEndianTypes64)
            {
                comboBoxSpecifyTransferType.Items.Add(AdapterEnum.Text(value));
            }

            comboBoxSpecifyTransferType.SelectedIndex = 0;

            // The save-format row stays hidden; the layout code counts its 32 pixels as hidden
            // height.
            panelCurrSave.Visible = false;
        }

        #endregion

        #region 布局更新

        private void flowLayoutPanel1_Layout(object sender, LayoutEventArgs e)
        {
            // Runs whenever the panel lays out, including after any row's Visible changes, so the
            // window size follows the visible rows.
            FlowLayoutPanelLayout(flowLayoutPanel1, _initHeight);
        }

        /// <summary>刷新FlowLayoutPanel布局</summary>
        /// <param name="flowLayoutPanel">布局表</param>
        /// <param name="nInitHeight">布局表初始高度</param>
        void FlowLayoutPanelLayout(FlowLayoutPanel flowLayoutPanel, int nInitHeight)
        {
            try
            {
                int nHideHeight = 0;//隐藏控件的总高度
                // Counts every child whose Visible reads false, rows and group boxes alike.
                foreach (Control control in flowLayoutPanel1.Controls)
                {
                    if (!control.Visible)
                        nHideHeight += control.Height;
                }

                // Example: with an initial height of 386, two hidden 32-pixel rows and a current
                // height of 386, the offset is (386 - 64) - 386 = -64, so the panel, panel1 and
                // the form each shrink by 64; showing a row again gives a positive offset and
                // grows them back.
                int offsetHeight = (nInitHeight - nHideHeight) - flowLayoutPanel.Height;
                flowLayoutPanel.Height = (nInitHeight - nHideHeight);
                panel1.Height += offsetHeight;
                Height += offsetHeight;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary> 刷新panelIntegerLen控件大小
        /// </summary>
        void RefreshPanelIntegerLenLayout(AdapterEnum.DataTypes nDataType)
        {
            try
            {
                // Only signed types can carry a minus sign, so only they get the checkbox.
                if (AdapterEnum.IsSigned(nDataType))
                {
                    checkBoxContain.Visible = true;
                    // Checks whether the room left of the checkbox is enough for a 25-pixel text
                    // box; with the designed 401-pixel panel and 76-pixel checkbox, 325 > 195 +
                    // 25, so the else branch runs.
                    if ((panelIntegerLen.Width - nCheckBoxContainWidth) <= (txtIntegerLen.Location.X + 25))
                    {
                        txtIntegerLen.Width = 25;
                        // With too little room the text box keeps its 25-pixel minimum and the
                        // checkbox is set at the panel's right edge.
                        checkBoxContain.Location = new Point(panelIntegerLen.Right, checkBoxContain.Location.Y);
                    }
                    else
                    {
                        checkBoxContain.Location = new Point(panelIntegerLen.Width - nCheckBoxContainWidth, checkBoxContain.Location.Y);
                        // Example: checkbox at 401 - 76 = 325, text box width = max(325 - 195 - 5,
                        // 25) = 125, leaving a 5-pixel gap before the checkbox.
                        txtIntegerLen.Width = (int)Math.Max(checkBoxContain.Location.X - txtIntegerLen.Location.X - 5, 25);
                    }
                }
                else
                {
                    // Unchecking before hiding keeps IsContainNegativeSign false in btnCalc_Click
                    // for unsigned types.
                    checkBoxContain.Checked = false;
                    checkBoxContain.Visible = false;
                    // Without the checkbox the length box is given the same width as the decimal
                    // box.
                    txtIntegerLen.Width = txtDecimalLen.Width;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 按钮事件
        private void comboBoxProtoType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AdapterEnum.ProtocolTypes nProtocolTypes = AdapterEnum.GetProtocolTypes(comboBoxProtoType.Text);
                // Only TCP offers a choice of data content type.
                if (nProtocolTypes == AdapterEnum.ProtocolTypes.TCP)
                {
                    panelDataContentType.Visible = true;
                }
                else
                {
                    // Other protocols are forced back to the default content type; when that
                    // changes the selection, the content-type handler runs again and resets the
                    // dependent rows.
                    comboBoxDataContentType.Text = AdapterEnum.Text(AdapterEnum.DataContentTypes.Default);
                    panelDataContentType.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AdapterEnum.DataTypes types = AdapterEnum.GetDataTypes(comboBoxDataType.Text);
                // Length rows are refreshed on each data-type change, since float and integer
                // types need different rows and signed types need the checkbox.
                RefreshIntegerAndDecimalControl(types);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxSpecifyTransferType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AdapterEnum.SpecialEndianTypes types = AdapterEnum.GetSpecialEndianTypes(comboBoxSpecifyTransferType.Text);
                // Only the DEFAULT special type leaves byte order selectable; any other special
                // type hides and disables the byte-order row.
                if (types == AdapterEnum.SpecialEndianTypes.DEFAULT)
                {
                    panelEndianType.Visible = true;
                    comboBoxEndianType.Enabled = true;
                }
                else
                {
                    panelEndianType.Visible = false;
                    comboBoxEndianType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxDataContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AdapterEnum.DataContentTypes types = AdapterEnum.GetDataContentTypes(comboBoxDataContentType.Text);
                // ASCII content needs length settings instead of byte-order settings, so the
                // byte-order and special-conversion rows are hidden and the special type is reset
                // to DEFAULT.
                if (types == AdapterEnum.DataContentTypes.ASCII)
                {
                    panelEndianType.Visible = false;
                    comboBoxEndianType.Enabled = false;
                    AdapterEnum.DataTypes nDataType = AdapterEnum.GetDataTypes(comboBoxDataType.Text);
                    RefreshIntegerAndDecimalControl(nDataType);
                    panelSpecifyTransferType.Visible = false;
                    comboBoxSpecifyTransferType.Text = AdapterEnum.Text(AdapterEnum.SpecialEndianTypes.DEFAULT);
                }
                else
                {
                    // Length rows only apply to ASCII, so they are hidden for every other content
                    // type.
                    panelIntegerLen.Visible = false;
                    panelDecimalLen.Visible = false;

                    panelEndianType.Visible = true;
                    comboBoxEndianType.Enabled = true;
                    panelSpecifyTransferType.Visible = true;

                    // After the rows are restored, the current special type decides again whether
                    // byte order is selectable.
                    AdapterEnum.SpecialEndianTypes nSpecialEndianTypes = AdapterEnum.GetSpecialEndianTypes(comboBoxSpecifyTransferType.Text);
                    if (nSpecialEndianTypes == AdapterEnum.SpecialEndianTypes.DEFAULT)
                    {
                        panelEndianType.Visible = true;
                        comboBoxEndianType.Enabled = true;
                    }
                    else
                    {
                        panelEndianType.Visible = false;
                        comboBoxEndianType.Enabled = false;
                    }


                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void RefreshIntegerAndDecimalControl(AdapterEnum.DataTypes nDataType)
        {
            // Does nothing unless the content type is ASCII; the other handlers hide these rows
            // for non-ASCII content.
            AdapterEnum.DataContentTypes nDataContentType = AdapterEnum.GetDataContentTypes(comboBoxDataContentType.Text);
            if (nDataContentType != AdapterEnum.DataContentTypes.ASCII)
                return;
            if (AdapterEnum.IsFloat(nDataType))
            {
                panelIntegerLen.Visible = true;
                panelDecimalLen.Visible = true;
                // Floats use both rows, with the first labelled as the integer-part length.
                lblIntegerLen.Text = Resource.IntegerLen;
            }
            else if (AdapterEnum.IsInteger(nDataType))
            {
                panelIntegerLen.Visible = true;
                panelDecimalLen.Visible = false;
                // Integers use one row relabelled as the whole string length, and the decimal box
                // is emptied so an old value is not left in it.
                lblIntegerLen.Text = Resource.StringLen;
                txtDecimalLen.Text = string.Empty;
            }
            // Runs for every ASCII data type, including ones that are neither float nor integer,
            // whose row visibility stays as it was.
            RefreshPanelIntegerLenLayout(nDataType);
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtInput.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, groupBoxInput.Text));
                    return;
                }
                // Built with the default content type; the selected content type is passed to
                // GetCalcValue separately.
                InsertDataFormat nInsertDataFormat = new InsertDataFormat(AdapterEnum.DataContentTypes.Default);
                nInsertDataFormat.EndianType = AdapterEnum.GetEndianTypes(comboBoxEndianType.Text);
                nInsertDataFormat.DataType = AdapterEnum.GetDataTypes(comboBoxDataType.Text);
                nInsertDataFormat.SpecifyParseType = AdapterEnum.GetSpecialEndianTypes(comboBoxSpecifyTransferType.Text);
                nInsertDataFormat.IsContainNegativeSign = checkBoxContain.Checked;
                AdapterEnum.DataContentTypes nDataContentTypes = AdapterEnum.GetDataContentTypes(comboBoxDataContentType.Text);
                // Lengths are only read in ASCII mode; otherwise IntegerLen and DecimalLen keep
                // whatever InsertDataFormat starts with.
                if (nDataContentTypes == AdapterEnum.DataContentTypes.ASCII)
                {
                    if (AdapterEnum.IsFloat(nInsertDataFormat.DataType))//小数
                    {
                        nInsertDataFormat.IntegerLen = txtIntegerLen.Text;
                        nInsertDataFormat.DecimalLen = txtDecimalLen.Text;
                    }
                    else//整数
                    {
                        nInsertDataFormat.IntegerLen = txtIntegerLen.Text;
                    }
                }
                string strError;
                // Validation runs before the buttons are disabled; the finally block re-enables
                // them on every path anyway.
                if (!nInsertDataFormat.CheckDataType(out strError))
                {
                    MessageBox.Show(strError);
                    return;
                }
                btnCalc.Enabled = false;
                btnClear.Enabled = false;
                txtOutPut.Text = string.Empty;
                AdapterEnum.ProtocolTypes nProtocolTypes = AdapterEnum.GetProtocolTypes(comboBoxProtoType.Text);
                Double nValue;
                // The return value of TryParse is ignored; text that does not parse leaves nValue
                // at 0, and that value is converted.
                double.TryParse(txtInput.Text, out nValue);
                List<byte> nListByte;
                if (!nInsertDataFormat.GetCalcValue(nValue, nProtocolTypes, nDataContentTypes, out nListByte))
                {
                    MessageBox.Show(Resource.paramError);
                    return;
                }
                // The output box always shows the raw bytes as hex, whatever the content type.
                txtOutPut.Text = AdapterConvert.ListByteToHexStr(nListByte);
                if (nDataContentTypes == AdapterEnum.DataContentTypes.ASCII || nDataContentTypes == AdapterEnum.DataContentTypes.Hex)
                {
                    string strToolTip = string.Empty;
                    if (nDataContentTypes == AdapterEnum.DataContentTypes.ASCII)
                    {
                        strToolTip = "ASCII:";
                    }
                    else if (nDataContentTypes == AdapterEnum.DataContentTypes.Hex)
                    {
                        strToolTip = "Hex:";
                    }
                    // For ASCII and Hex content the tooltip also shows the bytes decoded with the
                    // system default encoding, behind a prefix naming the type.
                    strToolTip += Encoding.Default.GetString(nListByte.ToArray());
                    toolTip1.SetToolTip(this.groupBoxOutPut, strToolTip);
                    toolTip1.SetToolTip(this.txtOutPut, strToolTip);
                }
                else
                {
                    // Other content types clear the tooltip so text from an earlier calculation
                    // does not stay.
                    toolTip1.SetToolTip(this.groupBoxOutPut, string.Empty);
                    toolTip1.SetToolTip(this.txtOutPut, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs after early returns and exceptions too, so the buttons never stay disabled.
                btnCalc.Enabled = true;
                btnClear.Enabled = true;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only input and output are cleared; the selections and the output tooltip are left as
            // they are.
            txtInput.Text = string.Empty;
            txtOutPut.Text = string.Empty;
        }

        #endregion
    }
}
