/*
 * Shows barcode records, marks the repeated ones and returns the records the caller should delete.
 * The constructor keeps the given list only in the three repeat start modes, so in any other mode
 * the grid stays empty. The Shown handler adds one row per record in list order, formats the
 * fixture number for the mode and gathers every IsRepeat record into OnceDeleteBarcode. OK returns
 * the checked rows as new records in listSelectDeleteBarcode. The bulk-delete button returns
 * OnceDeleteBarcode instead, ignoring the checkboxes. Both close with DialogResult.OK, and Cancel
 * closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO.Ports;
using CommonCtrl;
using System.Drawing;


namespace BTS.MiniCell352.Config
{
    public partial class RepeatBarcode : Form
    {
        public List<AutoLine.RepeatBarcodeInfo> listRepeatBarcode;//重复条码总List
        public List<AutoLine.RepeatBarcodeInfo> listSelectDeleteBarcode;//选择需要删除条码
        public List<AutoLine.RepeatBarcodeInfo> OnceDeleteBarcode;//一键删除条码list
        /// <summary>
        /// Chooses how the fixture number is formatted in the Shown handler.
        /// </summary>
        Common.SystemSet.StartMode StartM;
        public RepeatBarcode(Common.SystemSet.StartMode mode, List<AutoLine.RepeatBarcodeInfo> ReptBarcode)
        {
            listRepeatBarcode = new List<AutoLine.RepeatBarcodeInfo>();
            listRepeatBarcode.Clear();

            listSelectDeleteBarcode = new List<AutoLine.RepeatBarcodeInfo>();
            listSelectDeleteBarcode.Clear();

            OnceDeleteBarcode = new List<AutoLine.RepeatBarcodeInfo>();
            OnceDeleteBarcode.Clear();
            if (Common.SystemSet.StartMode.RepeatCapacity == mode 
                || Common.SystemSet.StartMode.RepeatResistance == mode || Common.SystemSet.StartMode.RepeatDcirTest == mode)
            {
                // Keeps a reference to the caller's list, and grid row i is later matched back to
                // element i of it.
                listRepeatBarcode = ReptBarcode;
            }
            StartM = mode;
            InitializeComponent();

            this.Icon = Common.ProgramImage.Icon;
            
            RefreshLanguage();
        }
        /// <summary>
        /// 窗口显示后，刷新选择列的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RepeatBarcode_Shown(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < listRepeatBarcode.Count(); i++)
                {
                    var dgvrow = new DataGridViewRow();
                    string FixtID = string.Empty;
                    var index = dGViewSelectParam.Rows.Add(dgvrow);
                    
                    // Every row starts unchecked, so the bool cast in the OK handler always finds
                    // a value.
                    dGViewSelectParam.Rows[index].Cells[0].Value = false;

                    if (StartM == Common.SystemSet.StartMode.RepeatResistance)
                    {
                        // Integer division subtracts 2 for each full block of 8 ids, then the
                        // result is split into groups of 6. For example, id 10 gives 10 - 1*2 = 8,
                        // which is shown as (7/6+1)_(7%6+1) = 2_2.
                        var fixtTempId = listRepeatBarcode[i].FixtID - (listRepeatBarcode[i].FixtID - 1) / 8 * 2;
                        FixtID = string.Format("{0}_{1}", (fixtTempId - 1) / 6 + 1, (fixtTempId - 1) % 6 + 1);
                    }
                    else if (StartM == Common.SystemSet.StartMode.RepeatDcirTest)
                    {
                        // Subtracts 4 for each full block of 40 ids, then splits into groups of 72
                        // and 12. For example, id 45 gives 41, so 40/72+1 = 1, 40%72/12+1 = 4 and
                        // 40%12+1 = 5, shown as 1_4_5.
                        var fixtTempId = listRepeatBarcode[i].FixtID - (listRepeatBarcode[i].FixtID - 1) / 40 * 4;
                        FixtID = string.Format("{0}_{1}_{2}", (fixtTempId - 1) / 72 + 1,
                            (fixtTempId - 1) % 72 / 12 + 1, (fixtTempId - 1) % 12 + 1);
                    }
                    else
                    {
                        FixtID = listRepeatBarcode[i].FixtID.ToString();
                    }
                    dGViewSelectParam.Rows[index].Cells[1].Value = FixtID;
                    dGViewSelectParam.Rows[index].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Columns 2 to 4 hold the numbers as strings, and the OK handler parses them
                    // back with int.Parse.
                    dGViewSelectParam.Rows[index].Cells[2].Value = listRepeatBarcode[i].DevID.ToString();
                    dGViewSelectParam.Rows[index].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    dGViewSelectParam.Rows[index].Cells[3].Value = listRepeatBarcode[i].UnitID.ToString();
                    dGViewSelectParam.Rows[index].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    dGViewSelectParam.Rows[index].Cells[4].Value = listRepeatBarcode[i].ChannelID.ToString();
                    dGViewSelectParam.Rows[index].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    dGViewSelectParam.Rows[index].Cells[5].Value = listRepeatBarcode[i].Barcode;
                    dGViewSelectParam.Rows[index].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Only records flagged IsRepeat are drawn red and gathered for the bulk
                    // delete. The others are listed in black and are removed only if checked.
                    if (listRepeatBarcode[i].IsRepeat)
                    {
                        dGViewSelectParam.Rows[index].DefaultCellStyle.ForeColor = Color.Red;
                        OnceDeleteBarcode.Add(listRepeatBarcode[i]);
                    }
                    else
                    {
                        dGViewSelectParam.Rows[index].DefaultCellStyle.ForeColor = Color.Black;
                    }

                }
                // Skipped when the list is empty, so Rows[0] is read only when a row exists.
                if (dGViewSelectParam.RowCount > 0)
                {
                    dGViewSelectParam.CurrentCell = dGViewSelectParam.Rows[0].Cells[1];
                }
            }
            catch (Exception Ex)
            {	 
		        MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// 确认按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXOK_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.RepeatBarcodeShow1,
                Common.Resource.Resource.tipMsg, MessageBoxButtons.YesNo) ==
                System.Windows.Forms.DialogResult.Yes)
            {
                var Value = new bool[dGViewSelectParam.RowCount];

                for (int i = 0; i < dGViewSelectParam.RowCount; i++)
                {
                    // Each checkbox state is stored at the mirrored slot RowCount - i - 1 and read
                    // back from that same slot, so only row i decides whether record i is added.
                    Value[dGViewSelectParam.RowCount - i - 1] = (bool)dGViewSelectParam.Rows[i].Cells[0].Value;
                    if (Value[dGViewSelectParam.RowCount - i - 1])
                    {
                        AutoLine.RepeatBarcodeInfo SelectDeletebarcod = new AutoLine.RepeatBarcodeInfo();
                        // The fixture id comes from the record, not from cell 1, because the grid
                        // may show a formatted label such as 2_2. Row i matches record i because
                        // rows are added in list order and users cannot add or delete rows.
                        SelectDeletebarcod.FixtID = listRepeatBarcode[i].FixtID;
                        SelectDeletebarcod.DevID = int.Parse(dGViewSelectParam.Rows[i].Cells[2].Value.ToString());
                        SelectDeletebarcod.UnitID = int.Parse(dGViewSelectParam.Rows[i].Cells[3].Value.ToString());
                        SelectDeletebarcod.ChannelID = int.Parse(dGViewSelectParam.Rows[i].Cells[4].Value.ToString());
                        SelectDeletebarcod.Barcode = (string)dGViewSelectParam.Rows[i].Cells[5].Value;
                        listSelectDeleteBarcode.Add(SelectDeletebarcod);
                    }
                }
                // With nothing checked, the dialog still closes with OK and an empty
                // listSelectDeleteBarcode.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// 取消按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXCancle_Click(object sender, EventArgs e)
        {
            // Closing needs a second confirmation, and choosing No keeps the dialog open.
            if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.RepeatBarcodeShow2,
                Common.Resource.Resource.tipMsg, MessageBoxButtons.YesNo) ==
                System.Windows.Forms.DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        /// <summary>
        /// 一键删除按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.RepeatBarcodeShow3,
                Common.Resource.Resource.tipMsg, MessageBoxButtons.YesNo) ==
                System.Windows.Forms.DialogResult.Yes)
            {
                // Hands over the list built in the Shown handler, which holds every IsRepeat
                // record whatever the checkboxes show.
                listSelectDeleteBarcode = OnceDeleteBarcode;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// 刷新语言包
        /// </summary>
        private void RefreshLanguage()
        {
            //表格控件
            this.chkSelected.HeaderText = Common.Resource.Resource.select;
            // The header and button texts set in the designer are replaced by the resource strings
            // for the current language.
            this.FixtId.HeaderText = Common.Resource.Resource.FixtureID;
            this.DevId.HeaderText = Common.Resource.Resource.devID;
            this.UnitId.HeaderText = Common.Resource.Resource.unitID;
            this.ChannelId.HeaderText = Common.Resource.Resource.chlID;
            this.barcode.HeaderText = Common.Resource.Resource.barcode;

            //按键控件
            this.btnRepeatBarcodeOK.Text = Common.Resource.Resource.confirm;
            this.btnRepeatBarcodeCancle.Text = Common.Resource.Resource.cancel;
            this.btnRepeatBarcodeAllDelete.Text = Common.Resource.Resource.RepeatBarcodeText1;

            //Label控件
            this.lb_NewCreateTesNameTips.Text = Common.Resource.Resource.RepeatBarcodeText2;


            //Form控件
            this.Text = Common.Resource.Resource.RepeatBarcodeText3;
        }
    }
}
