/*
 * Fills a caller-supplied CCCV charge protection object from this form's text boxes, check boxes
 * and three grids, converting each entry to a base-unit string through TelletiaPrtData. GetCCCVChg
 * reads the CV-charge settings first, then the CC-charge settings, then delays and voltage
 * differences. It throws an Exception with a localized message on the first invalid value, so the
 * target may already be partly filled. The CellValidating handlers check grid cells as they are
 * edited, using the same limit of 10 for error-count cells. The panel and group box handlers move
 * focus, and Dispose releases the designer components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace Steps.TelletiaProtect
{
    public partial class TelletiaPrtCCCVChg : Form
    {
        /// <summary>
        /// Only fields whose input box is non-blank are written. A field left blank keeps whatever
        /// value the passed object already holds, and it is not cleared.
        /// </summary>
        public void GetCCCVChg(Common.TelletiaPrtCCCVChg CCCVChg)
        {
            //CV Charge
            if (!string.IsNullOrWhiteSpace(txtCVChgVoltAbs.Text))
            {
                CCCVChg.prtVoltAbs = TelletiaPrtData.ToBaseValueStr(this.txtCVChgVoltAbs, Unit.UnitIndex.Volt);
            }
            if (!string.IsNullOrWhiteSpace(txtCVChgVoltPercent.Text))
            {
                CCCVChg.prtVoltPercent = TelletiaPrtData.ToBasePercentStr(this.txtCVChgVoltPercent.Text);
            }
            // Exactly three grid rows are read. A null entry is added for a row that CheckWave
            // rejects, so list index i always matches row i and lstPrtCurrWave[i] is the entry
            // just added. A grid with fewer than three rows makes Rows[i] throw, which the catch
            // rewraps with the 1-based row number.
            List<TelletiaWaveSectionPrt> lstPrtCurrWave = new List<TelletiaWaveSectionPrt>();
            for (int i = 0; i < 3; ++i)
            {
                try
                {
                    if (!TelletiaPrtData.CheckWave(this.dataGridViewCVChgCurrWave.Rows[i]))
                    {
                        lstPrtCurrWave.Add(null);
                        continue;
                    }

                    lstPrtCurrWave.Add(new TelletiaWaveSectionPrt());
                    // Reads the row as a current wave section into the object just added. The last
                    // argument is false here, as it is for the voltage wave grid below.
                    TelletiaPrtData.GetWave(this.dataGridViewCVChgCurrWave.Rows[i], lstPrtCurrWave[i], Unit.type.Current, false);
                }
                catch (Exception ex)
                {
                    // Any failure while reading row i is reported with i + 1, so the third row
                    // appears as 3, and the inner message is appended.
                    throw new Exception(string.Format(Resource2.cvchgCurrBiasErr, i + 1, ex.Message));
                }
            }
            // Each rejected or empty row leaves its bias slot null.
            CCCVChg.currWaveBias1 = lstPrtCurrWave[0];
            CCCVChg.currWaveBias2 = lstPrtCurrWave[1];
            CCCVChg.currWaveBias3 = lstPrtCurrWave[2];

            //CurrRiseErrCount
            Common.ErrorCount errCount = TelletiaPrtData.GetErrCount(this.dataGridViewCVChgCurrWave);
            // Every per-row error count must be 10 or less. A single count of 11 rejects the whole
            // CV-charge section. The counts are stored only when at least one is present.
            if (!errCount.IsEmpty())
            {
                foreach (byte count in errCount.Count)
                {
                    if (count > 10)
                        throw new Exception(string.Format("{0}-{1}", Resource.CVChg, Resource.errCountErr));
                }
                CCCVChg.CurrRiseErrCount = errCount;
            }

            if (!string.IsNullOrWhiteSpace(txtCVChgCurrAbs.Text))
            {
                CCCVChg.prtCurrRise = TelletiaPrtData.ToBaseValueStr(txtCVChgCurrAbs, Unit.UnitIndex.Ampere);
            }

            //Temperature Rise
            if (!string.IsNullOrWhiteSpace(this.txtTempRise.Text))
            {
                // The temperature rise is converted as a temperature difference in degrees
                // Celsius, and the pressure rise below is converted with the small-pressure Pa
                // unit.
                CCCVChg.T4Temp = TelletiaPrtData.ToBaseValueStr(this.txtTempRise, Unit.UnitIndex.DeltaTempDegreeCelsius);
            }

            //Pressure Rise
            if (!string.IsNullOrWhiteSpace(this.txtPressRise.Text))
            {
                CCCVChg.P2Press = TelletiaPrtData.ToBaseValueStr(this.txtPressRise, Unit.UnitIndex.SmallPressPa);
            }

            //CC Charge
            if (!string.IsNullOrWhiteSpace(this.txtCCChgMin.Text) || !string.IsNullOrWhiteSpace(this.txtCCChgSec.Text))
            {
                // TryParse leaves 0 for blank or non-numeric text, so one box may be empty. For 2
                // min and 30 s the total is 30*1000 + 2*60*1000 = 150000 ms.
                int minute = 0;
                int.TryParse(this.txtCCChgMin.Text, out minute);
                int second = 0;
                int.TryParse(this.txtCCChgSec.Text, out second);

                long chg_time = second * 1000 + minute * 60 * 1000;
                // A zero total means neither box held a usable non-zero number and is rejected. A
                // negative total matches neither branch, so chg_time is left as it was.
                if (chg_time == 0)
                {
                    throw new Exception(Resource.CCChg + "-" + string.Format(Resource1.empty, Resource.chgTime));
                }
                else if (chg_time > 0)
                {
                    CCCVChg.chg_time = chg_time.ToString();
                }
            }

            //CC Charge VoltH
            if (!string.IsNullOrWhiteSpace(this.txtCCChgVoltH.Text))
            {
                CCCVChg.prtTelletiaVoltH = TelletiaPrtData.ToBaseValueStr(this.txtCCChgVoltH, Unit.UnitIndex.Volt);
            }

            //CC Charge VoltL
            if (!string.IsNullOrWhiteSpace(this.txtCCChgVoltL.Text))
            {
                CCCVChg.prtTelletiaVoltL = TelletiaPrtData.ToBaseValueStr(this.txtCCChgVoltL, Unit.UnitIndex.Volt);
            }

            //CC Charge VoltL < VoltH
            Common.CompareBase.compareType comparePrtTelletiaVolt;
            // Compares the values now stored in the object, so a limit left blank on the form is
            // compared with the value the object already held. The pair is rejected when the low
            // limit compares as large or large-or-equal against the high limit.
            comparePrtTelletiaVolt = TelletiaPrtData.CompareValue(CCCVChg.prtTelletiaVoltL, CCCVChg.prtTelletiaVoltH);
            if (comparePrtTelletiaVolt == Common.CompareBase.compareType.Large
            ||  comparePrtTelletiaVolt == Common.CompareBase.compareType.LargeOrEqual)
            {
                throw new Exception(Resource.ccchgLargeLess);
            }

            //CC Charge current
            if (!string.IsNullOrWhiteSpace(txtCCChgCurrAbs.Text))
            {
                CCCVChg.prtCurrAbs = TelletiaPrtData.ToBaseValueStr(txtCCChgCurrAbs, Unit.UnitIndex.Ampere);
            }
            if (!string.IsNullOrWhiteSpace(this.txtCCChgCurrPercent.Text))
            {
                CCCVChg.prtCurrPercent = TelletiaPrtData.ToBasePercentStr(this.txtCCChgCurrPercent.Text);
            }

            //CC Charge Volt Rise
            List<TelletiaVoltSectionPrt> lstVoltRiseSpeed = new List<TelletiaVoltSectionPrt>();
            // Follows the same three-row pattern as the current wave grid. It uses CheckVotSection
            // and GetVoltSection, and null placeholders keep the indexes aligned.
            for (int i = 0; i < 3; ++i)
            {
                try
                {
                    if (!TelletiaPrtData.CheckVotSection(this.dataGridViewCCChgVoltRise.Rows[i]))
                    {
                        lstVoltRiseSpeed.Add(null);
                        continue;
                    }

                    lstVoltRiseSpeed.Add(new TelletiaVoltSectionPrt());
                    TelletiaPrtData.GetVoltSection(this.dataGridViewCCChgVoltRise.Rows[i], lstVoltRiseSpeed[i]);
                }
                catch (Exception ex)
                {
                    // The row number is reported 1-based with the inner message.
                    throw new Exception(string.Format(Resource2.ccchgVoltRiseErr, i + 1, ex.Message));
                }
            }
            CCCVChg.chgVoltRiseSpeed1 = lstVoltRiseSpeed[0];
            CCCVChg.chgVoltRiseSpeed2 = lstVoltRiseSpeed[1];
            CCCVChg.chgVoltRiseSpeed3 = lstVoltRiseSpeed[2];


            //CC Charge Volt Wave
            List<TelletiaWaveSectionPrt> lstVoltDropWaveBias = new List<TelletiaWaveSectionPrt>();
            // Reads three voltage wave rows, which GetWave treats as voltage rather than current.
            for (int i = 0; i < 3; ++i)
            {
                try
                {
                    if (!TelletiaPrtData.CheckWave(this.dataGridViewCCChgVoltWave.Rows[i]))
                    {
                        lstVoltDropWaveBias.Add(null);
                        continue;
                    }

                    lstVoltDropWaveBias.Add(new TelletiaWaveSectionPrt());
                    TelletiaPrtData.GetWave(this.dataGridViewCCChgVoltWave.Rows[i], lstVoltDropWaveBias[i], Unit.type.Voltage, false);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Resource2.ccchgVoltBiasErr, i + 1, ex.Message));
                }
            }
            CCCVChg.voltWaveBias1 = lstVoltDropWaveBias[0];
            CCCVChg.voltWaveBias2 = lstVoltDropWaveBias[1];
            CCCVChg.voltWaveBias3 = lstVoltDropWaveBias[2];

            //VoltDropErrCount
            errCount = TelletiaPrtData.GetErrCount(this.dataGridViewCCChgVoltWave);
            // The same 10-per-count limit applies to the CC-charge voltage wave grid. The message
            // is prefixed with the CC-charge label.
            if (!errCount.IsEmpty())
            {
                foreach (byte count in errCount.Count)
                {
                    if (count > 10)
                        throw new Exception(string.Format("{0}-{1}", Resource.CCChg, Resource.errCountErr));
                }
                CCCVChg.VoltDropErrCount = errCount;
            }

            //  CC Charge volt
            if (!string.IsNullOrWhiteSpace(txtCCChgVoltPrt.Text))
            {
                CCCVChg.prtVoltDrop = TelletiaPrtData.ToBaseValueStr(txtCCChgVoltPrt, Unit.UnitIndex.Volt);
            }
  
            if (!string.IsNullOrWhiteSpace(this.txtCCChgVoltPrtFloor.Text))
            {
                // The open-bed flag is written as 1 or 0 only together with the voltage-change
                // floor. When the floor box is blank, the flag in the object is not touched.
                CCCVChg.VoltChange = TelletiaPrtData.ToBaseValueStr(txtCCChgVoltPrtFloor, Unit.UnitIndex.Volt);
                CCCVChg.OpenNeedleBedWhenVoltChange = (byte)(checkBoxCCChgOpenBed.Checked ? 1 : 0);
            }
 
            // Temperature Change
            if (!string.IsNullOrWhiteSpace(this.txtTempRise.Text))
            {
                CCCVChg.T4Temp = TelletiaPrtData.ToBaseValueStr(this.txtTempRise, Unit.UnitIndex.DeltaTempDegreeCelsius);
            }

            // Pressure
            if (!string.IsNullOrWhiteSpace(this.txtPressRise.Text))
            {
                CCCVChg.P2Press = TelletiaPrtData.ToBaseValueStr(this.txtPressRise, Unit.UnitIndex.SmallPressPa);
            }

            // Current Save
            if (this.checkBoxCurrSave.Checked)
            {
                // Flags are stored as the string "1" when set and as an empty string when cleared.
                // Unlike the value fields, they are always written.
                CCCVChg.PrtCurrSafe = "1";
            }
            else
            {
                CCCVChg.PrtCurrSafe = string.Empty;
            }

            //first delay enable
            if (this.checkBoxFirstStepEnable.Checked)
            {
                CCCVChg.fristDelayEnable = "1";
            }
            else
            {
                CCCVChg.fristDelayEnable = string.Empty;
            }

            //delayStep
            if (!string.IsNullOrWhiteSpace(this.txtdelayStep.Text))
            {
                // Both delays are converted with the default seconds unit.
                CCCVChg.delayStep = TelletiaPrtData.ToBaseValueStr(this.txtdelayStep, Unit.UnitIndex.SecondDefault);
            }

            //delayMainAux
            if (!string.IsNullOrWhiteSpace(this.txtdelayMainAux.Text))
            {
                CCCVChg.delayMainAux = TelletiaPrtData.ToBaseValueStr(this.txtdelayMainAux, Unit.UnitIndex.SecondDefault);
            }

            //cycleIR
            if (!string.IsNullOrWhiteSpace(this.txtCycleIR.Text))
            {
                // The IR cycle is converted with the hour unit.
                CCCVChg.cycleIR = TelletiaPrtData.ToBaseValueStr(this.txtCycleIR, Unit.UnitIndex.Hour);
            }

            //auxDiffVolt
            if (!string.IsNullOrWhiteSpace(this.txtAuxDiffVolt.Text))
            {
                // Both difference voltages are converted with the volt unit.
                CCCVChg.auxDiffVolt = TelletiaPrtData.ToBaseValueStr(this.txtAuxDiffVolt, Unit.UnitIndex.Volt);
            }

            //mainAuxDiffVolt
            if (!string.IsNullOrWhiteSpace(this.txtMainAuxDiffVolt.Text))
            {
                CCCVChg.mainAuxDiffVolt = TelletiaPrtData.ToBaseValueStr(this.txtMainAuxDiffVolt, Unit.UnitIndex.Volt);
            }
        }

        /// <summary>
        /// Rejects a cell whose text fails the wave format check, then rejects an error-count cell
        /// above 10. Setting Cancel keeps the user in the cell until the value is corrected.
        /// Exceptions raised here are not caught in this handler.
        /// </summary>
        private void dataGridViewCVChgCurrWave_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewCell dataGridViewCell = this.dataGridViewCVChgCurrWave.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (!TelletiaPrtData.OnWaveDataGridViewCellValiding(dataGridViewCell, e.ColumnIndex))
            {
                MessageBox.Show(Resource.inputFormatErr);
                e.Cancel = true;
                return;
            }

            // Only the error-count column gets the range check. Other columns pass once their
            // format is accepted.
            if (e.ColumnIndex == this.colCVChgCurrWaveErrCount.Index)
            {
                if (TelletiaPrtData.GetErrCount(dataGridViewCell) > 10)
                {
                    MessageBox.Show(Resource.errCountErr);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A format failure cancels the edit. An exception from the check is logged, and the edit
        /// is then accepted because Cancel stays false.
        /// </summary>
        private void dataGridViewCCChgVoltRise_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (!TelletiaPrtData.OnVoltSectionDataGridViewCellValiding(
                        dataGridViewCCChgVoltRise.Rows[e.RowIndex].Cells[e.ColumnIndex], e.ColumnIndex))
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Applies the same two checks as the CV-charge current grid to the CC-charge voltage wave
        /// grid. Any exception is logged instead of cancelling the edit.
        /// </summary>
        private void dataGridViewCCChgVoltWave_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                DataGridViewCell dataGridViewCell = this.dataGridViewCCChgVoltWave.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (!TelletiaPrtData.OnWaveDataGridViewCellValiding(dataGridViewCell, e.ColumnIndex))
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                    return;
                }

                // A count of 11 or more in this column is refused with the error-count message.
                if (e.ColumnIndex == this.colCCChgVoltWaveErrCount.Index)
                {
                    if (TelletiaPrtData.GetErrCount(dataGridViewCell) > 10)
                    {
                        MessageBox.Show(Resource.errCountErr);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void panelCCCV_Paint(object sender, PaintEventArgs e)
        {
            // Focus is moved to the panel only when no control inside it has focus, so an edit in
            // progress is not interrupted.
            if (!this.panelCCCV.ContainsFocus)
            {
                // Moving focus off a grid ends its cell edit, which raises CellValidating for that
                // cell.
                this.panelCCCV.Focus();
            }
        }

        private void groupCCChg_Click(object sender, EventArgs e)
        {
            // A click on the group box takes focus away from the control being edited.
            this.panelCCCV.Focus();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is disposed only
            // if present and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes its own controls and handles, so this call must run in every
            // case.
            base.Dispose(disposing);
        }

    }
}
