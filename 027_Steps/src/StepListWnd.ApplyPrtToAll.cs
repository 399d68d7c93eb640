using System;
using System.Windows.Forms;
using Common;

namespace Steps
{
    public partial class StepListWnd
    {
        /// <summary>
        /// The ID of the step in a row: the number RefreshStepID gave it (bDisplay: the number the
        /// ID column shows), else its place from 1.
        /// </summary>
        public int GetStepID(int nRow, bool bDisplay)
        {
            if (nRow >= 0 && nRow < _listStepID.Count)
            {
                if (!bDisplay)
                {
                    return _listStepID[nRow].StepID;
                }
                object value = dataGridView1.Rows[nRow].Cells[colStepID.Index].Value;
                int id;
                if (value != null && int.TryParse(value.ToString(), out id))
                {
                    return id;
                }
                return _listStepID[nRow].StepID;
            }
            return nRow + 1;
        }

        /// <summary>
        /// The protection dialog's "apply to all steps": its protections and records (e's
        /// ListStepPrt9) go into every step row up to the end (a value of the same kind is
        /// replaced); loops and empty rows take none.
        /// </summary>
        private void Wnd_ApplyPrtToAllStep(object sender, MenuEvent e)
        {
            try
            {
                foreach (DataGridViewRow row in this.dataGridView1.Rows)
                {
                    StepType.type type = GetStepType(row.Index);
                    if (type == StepType.type.End)
                    {
                        break;
                    }
                    if (type == StepType.type.None || type == StepType.type.STLoop || type == StepType.type.VSetPoint)
                    {
                        continue;
                    }
                    OtherValue9 otherValue = row.Cells[colOther.Index].Value as OtherValue9;
                    if (otherValue == null)
                    {
                        otherValue = new OtherValue9(_sysConfig) { CurrRange = this.CurrRange, ShowAllValue = this.MenuItemShowAll.Checked };
                    }
                    foreach (StepValueParam p in e.ListStepPrt9)
                    {
                        otherValue.AddPrt(p);
                    }
                    SetOtherValueDisplay(row.Cells[colOther.Index], otherValue);
                }
                this.IsStepChanged = true;
                this.dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
