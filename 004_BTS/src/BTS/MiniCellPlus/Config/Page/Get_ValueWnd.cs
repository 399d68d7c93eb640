/*
 * Edits one GetResultAttributesValues in a modal dialog. The caller must set attributesValues
 * before showing the form. The Shown handler copies the object's step number, record index,
 * millisecond value and selection mode into the controls. OK writes them back into the same object
 * and closes with DialogResult.OK, while Cancel closes without touching it.
 */
using Common.AutoLinePlusConfig;
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class Get_ValueWnd : Form
    {
        #region Attribute
        /// <summary>
        /// 结果属性值
        /// </summary>
        public Common.AutoLinePlusConfig.GetResultAttributesValues attributesValues { get; set; }
        #endregion

        #region LocalMethod
        public Get_ValueWnd()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
        }

        #endregion

        #region UIMethod

        /// <summary>
        /// All three boxes must be non-empty, even when the chosen mode uses only one of them. The
        /// step number, record index and millisecond value are all saved every time.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtBoxStep.Text)
                || string.IsNullOrWhiteSpace(this.txtSeq.Text)
                || string.IsNullOrWhiteSpace(this.txtTime.Text))
            {
                MessageBox.Show("文本框内容不能为空");
                return;
            }
            this.attributesValues.stepsNumber = Convert.ToInt32(this.txtBoxStep.Text);
            this.attributesValues.articleRecords = Convert.ToInt32(this.txtSeq.Text);
            this.attributesValues.msRecord = Convert.ToInt32(this.txtTime.Text);
            // If no radio button is checked, dcrValuesType keeps its previous value.
            if (this.radioFirstRecord.Checked)
            {
                this.attributesValues.dcrValuesType = DCRAttributesValuesType.First;
            }
            else if (this.radioLastRecord.Checked)
            {
                this.attributesValues.dcrValuesType = DCRAttributesValuesType.Last;
            }
            else if (this.radioSeq.Checked)
            {
                this.attributesValues.dcrValuesType = DCRAttributesValuesType.ArticleRecords;
            }
            else if (this.radioTime.Checked)
            {
                this.attributesValues.dcrValuesType = DCRAttributesValuesType.MsRecord;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// No DialogResult is set, so ShowDialog returns Cancel and the caller keeps the cell's
        /// current value.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// This runs when the form is first shown and reads attributesValues, so that property must
        /// already be set. A dcrValuesType outside the four handled cases leaves every radio button
        /// unchecked.
        /// </summary>
        private void DCR_ValueWnd_Shown(object sender, EventArgs e)
        {
            this.txtBoxStep.Text = attributesValues.stepsNumber.ToString();
            this.txtSeq.Text = attributesValues.articleRecords.ToString();
            this.txtTime.Text = attributesValues.msRecord.ToString();
            switch (this.attributesValues.dcrValuesType)
            {
                case DCRAttributesValuesType.First:
                    this.radioFirstRecord.Checked = true;
                    break;
                case DCRAttributesValuesType.Last:
                    this.radioLastRecord.Checked = true;
                    break;
                case DCRAttributesValuesType.ArticleRecords:
                    this.radioSeq.Checked = true;
                    break;
                case DCRAttributesValuesType.MsRecord:
                    this.radioTime.Checked = true;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
