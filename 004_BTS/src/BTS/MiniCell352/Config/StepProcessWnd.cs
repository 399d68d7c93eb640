/*
 * Edits the step-name barcode check settings: an enable flag and a list of (barcode length,
 * starting point) integer pairs, one per grid row. SetConfig copies _sysConfig into the checkbox
 * and grid, OnApply checks the grid contents, and GetConfig writes the checkbox and grid back into
 * _sysConfig. Exceptions while copying are logged, not rethrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;

namespace BTS.MiniCell352.Config
{
    public partial class StepProcessWnd : AutoLineConfigForm
    {
        public StepProcessWnd()
        {
            InitializeComponent();
        }


        public override bool OnApply()
        {
            // Rows.Count includes the grid's empty new-row line, so a count below 2 means no row
            // was entered; one typed row gives a count of 2 and passes.
            if (ckbtepNameBarJudge.Checked && dataGridViewStepNameBarJudge.Rows.Count < 2)
            {
                MessageBox.Show(string.Format("启用工步名条码位判断，请至少输入一行"));
                return false;
            }
            int temp = 0;
            // Stops before the last row, which is the new-row line. EditedFormattedValue also
            // reads text still being typed in a cell. The first non-integer cell fails the check,
            // and its row is reported counting from 1.
            for (int cnt = 0; cnt < dataGridViewStepNameBarJudge.Rows.Count - 1; cnt++)
            {
                if (!Int32.TryParse(dataGridViewStepNameBarJudge.Rows[cnt].Cells[colBarcodeLength.Index].EditedFormattedValue.ToString(),out temp))
                {
                    MessageBox.Show(string.Format("工步名条码位判断，第{0}行，条码长度不为整数",cnt+1));
                    return false;
                }
                if (!Int32.TryParse(dataGridViewStepNameBarJudge.Rows[cnt].Cells[colStartingPoint.Index].EditedFormattedValue.ToString(), out temp))
                {
                    MessageBox.Show(string.Format("工步名条码位判断，第{0}行，起始位不为整数", cnt + 1));
                    return false;
                }
            }
            return true;
        }

        public override void GetConfig()
        {
            try
            {
                _sysConfig.IsStepNameBarJudge = ckbtepNameBarJudge.Checked;
                // The list is cleared and rebuilt from the grid, so rows deleted in the grid are
                // dropped from the config; each tuple is (length, start).
                _sysConfig.listStepNameBarJudge.Clear();
                for (int cnt = 0; cnt < dataGridViewStepNameBarJudge.Rows.Count-1; cnt++)
                {
                    int len = Convert.ToInt32(dataGridViewStepNameBarJudge.Rows[cnt].Cells[colBarcodeLength.Index].EditedFormattedValue.ToString());
                    int start = Convert.ToInt32(dataGridViewStepNameBarJudge.Rows[cnt].Cells[colStartingPoint.Index].EditedFormattedValue.ToString());
                    _sysConfig.listStepNameBarJudge.Add(new Tuple<int,int>(len, start));    
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        

        public override void SetConfig()
        {
            // _loading is set while the grid is filled from code and is reset after the catch, so
            // it is cleared even when filling fails.
            _loading = true;
            try
            {
                RefreshLanguage();
                ckbtepNameBarJudge.Checked = _sysConfig.IsStepNameBarJudge;
                dataGridViewStepNameBarJudge.Rows.Clear();
                foreach (var item in _sysConfig.listStepNameBarJudge)
                {
                    int n = dataGridViewStepNameBarJudge.Rows.Add();
                    dataGridViewStepNameBarJudge.Rows[n].Cells[colBarcodeLength.Index ].Value = item.Item1;
                    dataGridViewStepNameBarJudge.Rows[n].Cells[colStartingPoint.Index].Value = item.Item2;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        private void RefreshLanguage()
        {
        }

        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            DeleteDataGridViewRow(sender,e);
        }

    }
}
