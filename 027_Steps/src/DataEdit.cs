using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// Edits nCount bytes in a virtual-mode grid with one row per byte. The columns are bits 7 to
    /// 0, then hex, then decimal. _listData is the only store, and cells are drawn from it on
    /// demand.
    /// </summary>
    public class DataEdit : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labDataCount;
        private System.Windows.Forms.Button btnOK;
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder1;
        private CommonCtrl.DataGridViewNF dataGridViewDataEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBit0;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colHex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDec;

        private List<byte> _listData = new List<byte>();

        /// <summary>
        /// 生成的二进制数据
        /// </summary>
        public string strBinData = string.Empty;

        /// <summary>
        /// 要编辑的数据长度
        /// </summary>
        private int _nCount = 8;

        public DataEdit(List<byte> listValue = null, int nCount = 8)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;

            // RowCount is cleared first so that exactly nCount rows exist. InitData indexes Rows
            // up to nCount - 1.
            dataGridViewDataEdit.RowCount = 0;
            dataGridViewDataEdit.RowCount = nCount;

            _nCount = nCount;

            // _listData always gets nCount entries. Shorter or null input is padded with 0 and
            // longer input is cut; for example, [0x12] with nCount 3 gives 12 00 00.
            InitData(listValue, nCount);
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.Resource.EditData;
            colHex.HeaderText = string.Format(Resource.Resource1.HexDec, 16);
            colDec.HeaderText = string.Format(Resource.Resource1.HexDec, 10);

            this.btnOK.Text = Resource.Resource.ok;
            labDataCount.Text = string.Format(Resource.Resource1.AllByteCount, _nCount);//共8个字节
        }

        private void InitData(List<byte> listValue, int nCount)
        {
            for (int i = 0; i < nCount; i++)
            {
                dataGridViewDataEdit.Rows[i].HeaderCell.Value = (i + 1).ToString();
                if ((listValue != null) && listValue.Count > i)
                {
                    _listData.Add(listValue[i]);
                }
                else
                {
                    _listData.Add(0);
                }
            }
        }

        #region 事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            // strBinData covers all nCount bytes and stays empty unless OK is pressed.
            strBinData = DBCMessage.GetHexStr(_listData, false);

            this.Close();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }


        /// <summary>
        /// 对单元格接收要显示的数据
        /// </summary>
        private void dataGridViewDataEdit_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // In virtual mode the grid requests every cell here, and each cell is computed
                // from the byte of its row.
                if (e.RowIndex > _listData.Count)
                    return;

                if (e.ColumnIndex == colHex.Index)
                {
                    // For example, byte 10 shows "0A" here, "10" in the decimal column and 0 0 0 0
                    // 1 0 1 0 across the bit columns.
                    e.Value = _listData[e.RowIndex].ToString("X2");
                }
                else if (e.ColumnIndex == colDec.Index)
                {
                    e.Value = _listData[e.RowIndex].ToString();
                }
                else
                {
                    // The bit columns are indices 0 to 7, and GetIndex turns column 0 into bit 7,
                    // so the leftmost column is the high bit.
                    e.Value = GetBitValue(_listData[e.RowIndex], GetIndex(e.ColumnIndex)).ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 重新填充DataGridView单元格
        /// </summary>
        private void dataGridViewDataEdit_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Header cells arrive with negative indices.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;

                DataGridView view = sender as DataGridView;
                if (view == null || e.Value == null)
                    return;
                // Only the hex and decimal cells are edited as text. The bit columns are ReadOnly
                // and change by clicking.
                if (e.ColumnIndex != colDec.Index && e.ColumnIndex != colHex.Index)
                    return;

                string strValue = e.Value.ToString();

                if (e.ColumnIndex == colDec.Index)
                {
                    byte b = 0;
                    if (!byte.TryParse(strValue, out b))
                    {
                        _listData[e.RowIndex] = b;
                    }
                }
                else//Hex
                {
                    //字符正则判断
                    if (Regex.IsMatch(strValue, "^[0-9A-Fa-f]+$") && strValue.Length <= 2)
                    {
                        // Allowing at most two hex digits keeps the value within 0 to FF.
                        _listData[e.RowIndex] = Convert.ToByte("0x" + strValue, 16);
                    }
                }

                //根据索引刷新
                view.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewDataEdit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > _listData.Count)
                    return;

                // Hex and decimal cells are edited, not toggled. A click on a bit column flips
                // that bit; for example, 0x0A with a click on column "0" becomes 0x0B.
                if (e.ColumnIndex >= colHex.Index)
                    return;

                int nValue = GetBitValue(_listData[e.RowIndex], GetIndex(e.ColumnIndex)) == 1 ? 0 : 1;

                byte b = _listData[e.RowIndex];
                SetBitValue(ref b, GetIndex(e.ColumnIndex), (byte)nValue);

                _listData[e.RowIndex] = b;
                dataGridViewDataEdit.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs before CellValuePushed. Blank or unchanged text is accepted as it is, and invalid
        /// text shows the 0 to 255 range message and keeps the cell in edit.
        /// </summary>
        private void dataGridViewDataEdit_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (!(sender is DataGridView))
                    return;
                if (e.ColumnIndex != colDec.Index && e.ColumnIndex != colHex.Index)
                    return;

                string strValue = string.Empty;
                if (e.FormattedValue != null)
                {
                    strValue = e.FormattedValue.ToString();
                }

                if (e.RowIndex > _listData.Count)
                    return;

                if (string.IsNullOrWhiteSpace(strValue))
                    return;

                if (e.ColumnIndex == colDec.Index)
                {
                    // Comparing with the stored text means leaving a cell without changing it
                    // raises no message.
                    if (strValue.Equals(_listData[e.RowIndex].ToString()))
                        return;

                    byte b = 0;
                    if (!byte.TryParse(strValue, out b))
                    {
                        MessageBox.Show(string.Format(Resource.ResourceN.InputInvalidRange, strValue, 0, 255));

                        e.Cancel = true;
                    }

                    _listData[e.RowIndex] = b;
                }
                else//Hex
                {
                    if (strValue.Equals(_listData[e.RowIndex].ToString("X2")))
                        return;

                    //字符正则判断
                    if (!(Regex.IsMatch(strValue, "^[0-9A-Fa-f]+$") && strValue.Length <= 2))
                    {
                        MessageBox.Show(string.Format(Resource.ResourceN.InputInvalidRange, strValue, 0.ToString("X"), 255.ToString("X2")));
                        e.Cancel = true;
                    }

                    _listData[e.RowIndex] = Convert.ToByte("0x" + strValue, 16);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// 从byte转化为一个bit
        /// </summary>
        /// <param name="bData"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public byte GetBitValue(byte bData, int nIndex)
        {
            byte bValue = 0;
            try
            {
                // GetIndex supplies bit indices 0 to 7.
                if (nIndex > 8)
                    return 0;
                bValue = (byte)(((bData & (1 << nIndex)) > 0) ? 1 : 0);
                return bValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return bValue;
            }
        }

        /// <summary>
        /// 向byte置入一个Bit，逻辑正确性不做验证
        /// </summary>
        /// <param name="bData"></param>
        /// <param name="nIndex"></param>
        /// <param name="bValue"></param>
        public void SetBitValue(ref byte bData, int nIndex, byte bValue)
        {
            try
            {
                if (nIndex > 8)
                    return;
                if (bValue == 1)
                {
                    bData = (byte)(bData | (byte)(1 << nIndex));
                }
                else if (bValue == 0)
                {
                    // 255 - (1 << n) is the mask with only bit n clear; for n = 3 it is 247
                    // (11110111). A bValue other than 0 or 1 leaves the byte as it was.
                    bData = (byte)(bData & (255 - (1 << nIndex)));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DataGridView列索引反向转换成bit索引
        /// </summary>
        public int GetIndex(int nIndex)
        {
            // Maps column 0 to bit 7 and column 7 to bit 0. It is only meaningful for the eight
            // bit columns.
            return 7 - nIndex;
        }
        #endregion

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labDataCount = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBoxExBorder1 = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewDataEdit = new CommonCtrl.DataGridViewNF();
            this.colBit7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBit0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHex = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDec = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.groupBoxExBorder1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // labDataCount
            // 
            this.labDataCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labDataCount.AutoSize = true;
            this.labDataCount.Location = new System.Drawing.Point(94, 419);
            this.labDataCount.Name = "labDataCount";
            this.labDataCount.Size = new System.Drawing.Size(59, 12);
            this.labDataCount.TabIndex = 146;
            this.labDataCount.Text = "共8个字节";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(284, 413);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 145;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBoxExBorder1
            // 
            this.groupBoxExBorder1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxExBorder1.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxExBorder1.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxExBorder1.Controls.Add(this.dataGridViewDataEdit);
            this.groupBoxExBorder1.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxExBorder1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxExBorder1.Location = new System.Drawing.Point(8, 8);
            this.groupBoxExBorder1.Name = "groupBoxExBorder1";
            this.groupBoxExBorder1.Size = new System.Drawing.Size(456, 385);
            this.groupBoxExBorder1.TabIndex = 147;
            this.groupBoxExBorder1.TabStop = false;
            // 
            // dataGridViewDataEdit
            // 
            this.dataGridViewDataEdit.AllowUserToAddRows = false;
            this.dataGridViewDataEdit.AllowUserToResizeRows = false;
            this.dataGridViewDataEdit.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDataEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDataEdit.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewDataEdit.ColumnHeadersHeight = 40;
            this.dataGridViewDataEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDataEdit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBit7,
            this.colBit6,
            this.colBit5,
            this.colBit4,
            this.colBit3,
            this.colBit2,
            this.colBit1,
            this.colBit0,
            this.colHex,
            this.colDec});
            this.dataGridViewDataEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataEdit.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDataEdit.EnableHeadersVisualStyles = false;
            this.dataGridViewDataEdit.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewDataEdit.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewDataEdit.Name = "dataGridViewDataEdit";
            this.dataGridViewDataEdit.ReDrawHead = false;
            this.dataGridViewDataEdit.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewDataEdit.RowHeadersWidth = 45;
            this.dataGridViewDataEdit.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewDataEdit.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataEdit.RowTemplate.Height = 40;
            this.dataGridViewDataEdit.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataEdit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataEdit.Size = new System.Drawing.Size(450, 365);
            this.dataGridViewDataEdit.TabIndex = 1;
            this.dataGridViewDataEdit.VirtualMode = true;
            this.dataGridViewDataEdit.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataEdit_CellClick);
            this.dataGridViewDataEdit.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewDataEdit_CellValidating);
            this.dataGridViewDataEdit.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataEdit_CellValueNeeded);
            this.dataGridViewDataEdit.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataEdit_CellValuePushed);
            // 
            // colBit7
            // 
            this.colBit7.HeaderText = "7";
            this.colBit7.Name = "colBit7";
            this.colBit7.ReadOnly = true;
            this.colBit7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit7.Width = 40;
            // 
            // colBit6
            // 
            this.colBit6.HeaderText = "6";
            this.colBit6.Name = "colBit6";
            this.colBit6.ReadOnly = true;
            this.colBit6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit6.Width = 40;
            // 
            // colBit5
            // 
            this.colBit5.HeaderText = "5";
            this.colBit5.Name = "colBit5";
            this.colBit5.ReadOnly = true;
            this.colBit5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit5.Width = 40;
            // 
            // colBit4
            // 
            this.colBit4.HeaderText = "4";
            this.colBit4.Name = "colBit4";
            this.colBit4.ReadOnly = true;
            this.colBit4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit4.Width = 40;
            // 
            // colBit3
            // 
            this.colBit3.HeaderText = "3";
            this.colBit3.Name = "colBit3";
            this.colBit3.ReadOnly = true;
            this.colBit3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit3.Width = 40;
            // 
            // colBit2
            // 
            this.colBit2.HeaderText = "2";
            this.colBit2.Name = "colBit2";
            this.colBit2.ReadOnly = true;
            this.colBit2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit2.Width = 40;
            // 
            // colBit1
            // 
            this.colBit1.HeaderText = "1";
            this.colBit1.Name = "colBit1";
            this.colBit1.ReadOnly = true;
            this.colBit1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit1.Width = 40;
            // 
            // colBit0
            // 
            this.colBit0.HeaderText = "0";
            this.colBit0.Name = "colBit0";
            this.colBit0.ReadOnly = true;
            this.colBit0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBit0.Width = 40;
            // 
            // colHex
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.colHex.DefaultCellStyle = dataGridViewCellStyle2;
            this.colHex.HeaderText = " 16  进制";
            this.colHex.MaxInputLength = 2;
            this.colHex.Name = "colHex";
            this.colHex.RegexValue = "0123456789ABCDEFabcdef";
            this.colHex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colHex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHex.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colHex.Width = 40;
            // 
            // colDec
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.colDec.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDec.HeaderText = " 10  进制";
            this.colDec.Max = 255D;
            this.colDec.MaxInputLength = 3;
            this.colDec.Min = 0D;
            this.colDec.Name = "colDec";
            this.colDec.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDec.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colDec.Width = 40;
            // 
            // DataEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 447);
            this.Controls.Add(this.groupBoxExBorder1);
            this.Controls.Add(this.labDataCount);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(488, 486);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(488, 486);
            this.Name = "DataEdit";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据编辑";
            this.groupBoxExBorder1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
