/*
 * Lets the user pick which MiPost parameters to send, shown as a checkbox list and carried as one
 * long bit mask. The constructor asks FactoryMiPost for the post data that fits the start mode,
 * MES operation, config and process code, and keeps its full name list and default mask. When the
 * form is shown, the mask is spread over the grid rows. OK packs the checkboxes back into
 * ParamNeeded, which the caller reads after a DialogResult of OK. EnableEdit must be set before
 * the form is shown, because it is only checked on Shown.
 */
using Common;
using Common.Resource;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class SelectAldetorParam : Form
    {
        /// <summary>
        /// Parameter names in row order; the row count and the bit array length both come from this
        /// list.
        /// </summary>
        private string[] paramList;
        private long defalutParam;
        public bool EnableEdit { get { return _enableEdit; } set { _enableEdit = value; } }
        protected bool _enableEdit = true;
        private long paramNeeded;
        public long ParamNeeded { get { return paramNeeded; } }
        /// <summary>
        /// A configNeeded of zero means "no saved choice", so the default mask from the post data
        /// is used instead.
        /// </summary>
        public SelectAldetorParam(string mesOpera, SystemSet.StartMode mode, long configNeeded, AutoLine.AutoLineSysConfig config, string procCode = "")
        {
            try
            {
                AutoLine.AutoLine.FactoryMiPost fMiPost = new AutoLine.AutoLine.FactoryMiPost();
                AutoLine.AutoLine.eMesOpera opera = fMiPost.GetCurrMesOperaType(mode, mesOpera, config, procCode);
                AutoLine.AutoLine.MiPostData iPostData = fMiPost.CreatePostData(opera);
                paramList = iPostData.fullParamNameList;
                defalutParam = iPostData.defaultParam;
                if (configNeeded != 0)
                {
                    paramNeeded = configNeeded;
                }
                else
                {
                    paramNeeded = defalutParam;
                }

                InitializeComponent();
                this.Icon = ProgramImage.Icon;
                RefreshLanguage();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }            
        }
        private void SetCtrlEnable()
        {
            // A true value changes nothing, so the controls keep their designer state; false makes
            // the grid read-only and disables OK and restore-default, while Cancel stays usable.
            if (_enableEdit == false)
            {
                dGViewSelectParam.ReadOnly = true;
                btnXRestDef.Enabled = false;
                btnXOK.Enabled = false;
            }
        }
        private void Select10PPMParam_Shown(object sender, EventArgs e)
        {
            try
            {
                SetCtrlEnable();
                if (paramList != null)
                {
                    // Row i reads element count-1-i, so the array is laid out in reverse. With 3
                    // names, row 0 shows boolArray[2] and row 2 shows boolArray[0]; btnXOK_Click
                    // reverses it the same way, so a mask survives a round trip unchanged.
                    bool[] boolArray = AutoLine.AutoLine.ConvertIntToBoolArray(paramNeeded, paramList.Count());
                    for (int i = 0; i < paramList.Count(); i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        int rowIndex = dGViewSelectParam.Rows.Add(row);

                        dGViewSelectParam.Rows[rowIndex].Cells[0].Value = boolArray[paramList.Count() - i - 1];
                        dGViewSelectParam.Rows[rowIndex].Cells[1].Value = (rowIndex + 1).ToString();
                        dGViewSelectParam.Rows[rowIndex].Cells[2].Value = paramList[i];
                    }
                    dGViewSelectParam.CurrentCell = this.dGViewSelectParam.Rows[0].Cells[1];
                }
                else
                {
                    MessageBox.Show(Resource.Select10PPMShow1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rechecks the existing rows from a mask without adding rows; it uses the same reversed
        /// indexing as Shown.
        /// </summary>
        private void SetParamChecked(long val)
        {
            bool[] boolArray = AutoLine.AutoLine.ConvertIntToBoolArray(val, paramList.Count());
            // The loop is capped at the smaller of the row count and the name count, so neither
            // the grid nor the bit array is indexed past its end.
            for (int i = 0; i < GetMin(dGViewSelectParam.RowCount, paramList.Count()); i++)
            {
                dGViewSelectParam.Rows[i].Cells[0].Value = boolArray[paramList.Count() - i - 1];
            }
        }

        private void btnXOK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resource.Select10PPMShow2, Resource.tipMsg, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                bool[] selectArray = new bool[dGViewSelectParam.RowCount];
                // Row i fills slot RowCount-1-i, which mirrors the layout read in Shown; the
                // packed value becomes ParamNeeded.
                for (int i = 0; i < dGViewSelectParam.RowCount; i++)
                {
                    selectArray[dGViewSelectParam.RowCount - i - 1] = (Boolean)dGViewSelectParam.Rows[i].Cells[0].Value;
                }
                paramNeeded = AutoLine.AutoLine.ConvertBoolArrayToInt(selectArray);
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnXCancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnXRestDef_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resource.Select10PPMShow2, Resource.tipMsg, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // paramNeeded takes the default at once, not only when OK is pressed.
                this.paramNeeded = this.defalutParam;
                SetParamChecked(paramNeeded);
            }
        }
        private int GetMin(int val1, int val2)
        {
            if (val1 > val2)
                return val2;
            return val1;
        }
        private void RefreshLanguage()
        {
            chkSelected.HeaderText = Resource.select;
            id.HeaderText = Resource.index;
            ParamName.HeaderText = Resource.Select10PPMText1;

            btnXOK.Text = Resource.confirm;
            btnXCancle.Text = Resource.cancel;
            btnXRestDef.Text = Resource.RestDefault;
            Text = Resource.Select10PPMText2;
        }

    }
}
