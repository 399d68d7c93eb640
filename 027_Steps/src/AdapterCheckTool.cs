/*
 * A dialog that computes a checksum over data the user types in. The constructor builds the
 * controls, replaces their texts with resource strings and fills the four combo boxes. Choosing a
 * check type fills or hides the CRC parameter group, and choosing a content type swaps the input
 * filter of the data box. Calc turns the text into bytes through AdapterConvert, writes the
 * normalized text back, runs AdapterCheck and shows the result as hex. When the CRC group is
 * hidden or shown, the layout handler shrinks or grows the panel and the form to match, measured
 * against a height captured at start-up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;

namespace Steps
{
    public partial class AdapterCheckTool : Form
    {
        /// <summary>
        /// Height of flowLayoutPanel1 with every child visible, taken in Init;
        /// FlowLayoutPanelLayout measures all later resizing against it.
        /// </summary>
        private int _initHeight = 0;

        public AdapterCheckTool()
        {
            InitializeComponent();
            // Labels are localized before Init, so the combo lists built by Init sit beside
            // translated captions.
            RefreshLanguage();
            Init();

            Icon = ProgramImage.Icon;
        }

        private void RefreshLanguage()
        {
            Text = Resource.CheckTool;

            lblCheckType.Text = Resource.CrcType;
            groupBoxCheckData.Text = Resource.verifyData;
            lblEndianType.Text = Resource.Order;
            lblDataContentType.Text = Resource.DataContentFormat;
            lblInputType.Text = Resource.StringInputType;
            groupBoxCheckResult.Text = Resource.CheckResultData;
            lblPolyText.Text = Resource.PolyText;
            lblWidth.Text = Resource.CrcWidth;
            // The resource strings carry no unit, so "(HEX)" is appended to the three fields that
            // take hexadecimal values.
            lblPoly.Text = Resource.Poly + "(HEX)";
            lblInit.Text = Resource.CrcInit + "(HEX)";
            lblXorOut.Text = Resource.XorOut + "(HEX)";
            checkBoxRefin.Text = Resource.Refin;
            checkBoxRefout.Text = Resource.Refout;
            btnCalc.Text = Resource.Calc;
            btnClear.Text = Resource.Clear;
        }

        private void Init()
        {
            // Captured before SelectedIndex is set below, because that raises the check-type
            // handler, which may hide the CRC group and change the layout.
            _initHeight = flowLayoutPanel1.Height;

            // Init CheckTypes
            comboBoxCheckType.Items.Clear();
            foreach (var item in AdapterEnum.DefaultCheckTypes)
            {
                comboBoxCheckType.Items.Add(AdapterEnum.Text(item));
            }
            // Raises comboBoxCheckType_SelectedIndexChanged, which fills in or hides the CRC group
            // for the first check type.
            comboBoxCheckType.SelectedIndex = 0;

            comboBoxEndianType.Items.Clear();
            foreach (var item in AdapterEnum.DefaultEndianTypes)
            {
                comboBoxEndianType.Items.Add(AdapterEnum.Text(item));
            }
            // Little endian is chosen by matching its display text rather than by index.
            comboBoxEndianType.Text = AdapterEnum.Text(AdapterEnum.EndianTypes.Little);

            comboBoxDataContentType.Items.Clear();
            foreach (var item in AdapterEnum.DefaultWriteDataContentTypes)
            {
                comboBoxDataContentType.Items.Add(AdapterEnum.Text(item));
            }
            // Raises the content-type handler, which sets the data box filter and may lock the
            // input-type box.
            comboBoxDataContentType.SelectedIndex = 0;

            comboBoxInputType.Items.Clear();
            foreach (var item in AdapterEnum.DefaultInputTypes)
            {
                comboBoxInputType.Items.Add(AdapterEnum.Text(item));
            }
            // This runs after the content-type handler, so it replaces whatever input type that
            // handler picked.
            comboBoxInputType.SelectedIndex = 0;
        }

        private void flowLayoutPanel1_Layout(object sender, LayoutEventArgs e)
        {
            FlowLayoutPanelLayout(flowLayoutPanel1, _initHeight);
        }

        private void comboBoxCheckType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The enum is recovered from the combo's display text, so list items and the
                // lookup must use the same texts.
                AdapterEnum.CheckTypes checkType = AdapterEnum.GetCrcTypes(comboBoxCheckType.Text);
                RefreshCrcInfo(checkType);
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
                AdapterEnum.DataContentTypes dataContentTypes = AdapterEnum.GetDataContentTypes(comboBoxDataContentType.Text);
                // Binary content forces the Char input type and locks the box so the user cannot
                // change it.
                if (dataContentTypes == AdapterEnum.DataContentTypes.Binary)
                {
                    comboBoxInputType.Text = AdapterEnum.Text(AdapterEnum.InputTypes.Char);
                    comboBoxInputType.Enabled = false;
                }
                else
                {
                    comboBoxInputType.Enabled = true;
                }

                SetLimitTextBoxRegexValue(richTextBoxCheckData, dataContentTypes);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void SetLimitTextBoxRegexValue(LimitRichTextBoxEx limitRichTextBox, AdapterEnum.DataContentTypes t)
        {
            try
            {
                // The old pattern is kept so the text is cleared only when the filter really
                // changes, since text accepted by one pattern may break the other.
                string sOldRegex = limitRichTextBox.RegexValue;

                if (t != AdapterEnum.DataContentTypes.Binary)
                {
                    limitRichTextBox.TextInputType = LimitTextBox.InputType.Custom;
                    // Non-Binary content accepts an ASCII-range pattern; Binary content accepts
                    // only hex digits and whitespace, the same pattern the CRC hex fields use.
                    limitRichTextBox.RegexValue = "^[\\x00 -\\x7F]+$";
                }
                else
                {
                    limitRichTextBox.TextInputType = LimitTextBox.InputType.Custom;
                    limitRichTextBox.RegexValue = "^[0-9A-Fa-f\\s]+$";
                }

                if (!sOldRegex.Equals(limitRichTextBox.RegexValue))
                {
                    limitRichTextBox.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 过滤非法字符
        private void richTextBoxCheckData_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only Binary content is reformatted while typing; other content is left as typed.
                AdapterEnum.DataContentTypes t = AdapterEnum.GetDataContentTypes(comboBoxDataContentType.Text);
                // 非HEX 跳出
                if (t != AdapterEnum.DataContentTypes.Binary)
                {
                    return;
                }

                // 光标处理
                RichTextBox textBox = sender as RichTextBox;
                if (textBox == null)
                {
                    return;
                }

                // 取的之前字符串
                int cursorPosition = textBox.SelectionStart;
                // The text is split at the caret so the prefix can be formatted alone; the length
                // of the formatted prefix gives the caret's place in the formatted full text.
                string prevStr = textBox.Text.Substring(0, cursorPosition);
                string nextStr = textBox.Text.Substring(cursorPosition);

                // 格式化文本
                prevStr = AdapterConvert.HexStrEmptyFormat(prevStr);
                string strNewText = AdapterConvert.HexStrEmptyFormat(textBox.Text);

                // 设置光标位置
                cursorPosition = prevStr.Length;
                // With a non-empty, even-length formatted prefix and non-blank text after the
                // caret, the caret moves two further; a prefix of length 4 gives caret 6.
                if (cursorPosition > 0 && cursorPosition % 2 == 0 && !string.IsNullOrWhiteSpace(nextStr))
                {
                    cursorPosition += 2;
                }

                // Assigning Text raises TextChanged again, so this handler runs once more on the
                // already formatted text.
                textBox.Text = strNewText;
                textBox.SelectionStart = cursorPosition;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank data shows a message naming the data group and returns before any button
                // is disabled.
                if (string.IsNullOrWhiteSpace(richTextBoxCheckData.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, groupBoxCheckData.Text));
                    return;
                }

                // 禁止多次操作
                btnCalc.Enabled = false;
                btnClear.Enabled = false;
                txtCheckResult.Text = string.Empty;

                // 校验类型
                var adapterCheck = new AdapterCheck();
                adapterCheck.CheckType = AdapterEnum.GetCrcTypes(comboBoxCheckType.Text);
                adapterCheck.EndianType = AdapterEnum.GetEndianTypes(comboBoxEndianType.Text);
                AdapterEnum.DataContentTypes dataContentTypes = AdapterEnum.GetDataContentTypes(comboBoxDataContentType.Text);
                AdapterEnum.InputTypes inputTypes = AdapterEnum.GetInputTypes(comboBoxInputType.Text);
                List<byte> listCheckData = new List<byte>();

                // 校验数据
                listCheckData = AdapterConvert.HexStrToBytes(richTextBoxCheckData.Text.Trim(),
                    dataContentTypes, inputTypes);

                // The parsed bytes are written back in normalized form; for Binary content this
                // assignment also passes through the TextChanged formatter.
                richTextBoxCheckData.Text = AdapterConvert.BytesToHexStr(listCheckData, true,
                    dataContentTypes, inputTypes);

                // Only the check type and byte order are given to AdapterCheck here; the values in
                // the CRC text boxes are not read.
                List<byte> listResultData = adapterCheck.GetCheckResult(listCheckData);
                txtCheckResult.Text = AdapterConvert.ListByteToHexStr(listResultData);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                btnCalc.Enabled = true;
                btnClear.Enabled = true;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            richTextBoxCheckData.Text = string.Empty;
            txtCheckResult.Text = string.Empty;
        }

        /// <summary>
        /// The seven CRC parameter controls are always enabled or disabled together.
        /// </summary>
        private void SetCrcInfoEnabled(bool bEnabled)
        {
            txtPolyText.Enabled = bEnabled;
            txtWidth.Enabled = bEnabled;
            txtPoly.Enabled = bEnabled;
            txtInit.Enabled = bEnabled;
            txtXorOut.Enabled = bEnabled;
            checkBoxRefin.Enabled = bEnabled;
            checkBoxRefout.Enabled = bEnabled;
        }

        /// <summary>
        /// For CRC types the group is filled from the AdapterEnum table for that type; for other
        /// types it is hidden and cleared.
        /// </summary>
        private void RefreshCrcInfo(AdapterEnum.CheckTypes t)
        {
            if (AdapterEnum.IsCrc(t))
            {
                groupBoxCrc.Visible = true;

                ulong poly = AdapterEnum.GetPoly(t);
                int width = AdapterEnum.GetWidth(t);

                txtPolyText.Text = AdapterEnum.GetPolyText(width, poly);
                toolTip1.SetToolTip(lblPolyText, txtPolyText.Text);
                toolTip1.SetToolTip(txtPoly, txtPolyText.Text);
                txtWidth.Text = width.ToString();
                // Hex digit count is the byte width times two: width 16 gives ((15 / 8) + 1) * 2 =
                // 4, so "X4" turns poly 0x1021 into "1021"; width 8 gives "X2" and width 32 gives
                // "X8".
                string sFormat = $"X{((((width - 1) / 8) + 1) * 2).ToString()}";
                txtPoly.Text = poly.ToString(sFormat);
                txtInit.Text = AdapterEnum.GetInit(t).ToString(sFormat);
                txtXorOut.Text = AdapterEnum.GetXorOut(t).ToString(sFormat);
                checkBoxRefin.Checked = AdapterEnum.GetRefin(t);
                checkBoxRefout.Checked = AdapterEnum.GetRefout(t);

                // Whether the user may edit the parameters also comes from the table, per check
                // type.
                bool bEdit = AdapterEnum.GetAllowEdit(t);
                SetCrcInfoEnabled(bEdit);
            }
            else
            {
                // Once the group is hidden, the next layout of flowLayoutPanel1 subtracts its
                // height from the form.
                groupBoxCrc.Visible = false;

                toolTip1.SetToolTip(lblPolyText, string.Empty);
                toolTip1.SetToolTip(txtPoly, string.Empty);

                txtPolyText.Text = string.Empty;
                txtWidth.Text = string.Empty;
                txtPoly.Text = string.Empty;
                txtInit.Text = string.Empty;
                txtXorOut.Text = string.Empty;
                checkBoxRefin.Checked = false;
                checkBoxRefout.Checked = false;
            }
        }

        /// <summary>
        /// Crc显示和隐藏时，重新排列
        /// </summary>
        /// <param name="flowLayoutPanel"></param>
        private void FlowLayoutPanelLayout(FlowLayoutPanel flowLayoutPanel, int nInitHeight)
        {
            try
            {
                // The heights of the hidden children of flowLayoutPanel1 are summed. With the
                // start height 460 and the CRC group (193) hidden, the panel becomes 267 and the
                // difference is -193, so panel1 and the form shrink by 193.
                int nDelHeight = 0;
                foreach (Control item in flowLayoutPanel1.Controls)
                {
                    if (!item.Visible)
                    {
                        nDelHeight += item.Height;
                    }
                }

                // The difference is taken against the current height, so showing the group again
                // gives +193, and a repeat layout with nothing changed gives 0 and resizes
                // nothing.
                int nHeightDiff = nInitHeight - nDelHeight - flowLayoutPanel.Height;
                flowLayoutPanel.Height = nInitHeight - nDelHeight;
                panel1.Height += nHeightDiff;
                Height += nHeightDiff;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
