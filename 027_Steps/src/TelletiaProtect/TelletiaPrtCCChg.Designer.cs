using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Steps.TelletiaProtect
{
    partial class TelletiaPrtCCChg
    {
        /// <summary>
        /// 清理所有正在使用的资源。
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

        public void GetCCChg(Common.TelletiaPrtCCChg CCChg)
        {
            if (!string.IsNullOrWhiteSpace(txtCCChgMin.Text) || !string.IsNullOrWhiteSpace(txtCCChgSec.Text))
            {
                int.TryParse(txtCCChgMin.Text, out int min);
                int.TryParse(txtCCChgSec.Text, out int sec);
                long time = sec * 1000 + min * 60 * 1000;

                if (0 == time)
                {
                    throw new Exception(Common.Resource.Resource.CCChg + "-" + string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.chgTime));
                }

                if (time > 0)
                {
                    CCChg.chg_time = time.ToString();
                }
            }

            if (!string.IsNullOrWhiteSpace(txtCCChgVoltH.Text))
            {
                CCChg.prtTelletiaVoltH = TelletiaPrtData.ToBaseValueStr(txtCCChgVoltH, Common.Unit.UnitIndex.V);
            }
            if (!string.IsNullOrWhiteSpace(txtCCChgVoltL.Text))
            {
                CCChg.prtTelletiaVoltL = TelletiaPrtData.ToBaseValueStr(txtCCChgVoltL, Common.Unit.UnitIndex.V);
            }
            Common.CompareBase.compareType result = TelletiaPrtData.CompareValue(CCChg.prtTelletiaVoltL, CCChg.prtTelletiaVoltH);
            if (Common.CompareBase.compareType.GE == result || Common.CompareBase.compareType.GT == result)
            {
                throw new Exception(Common.Resource.Resource.ccchgLargeLess);
            }

            if (!string.IsNullOrWhiteSpace(txtCCChgCurrAbs.Text))
            {
                CCChg.prtCurrAbs = TelletiaPrtData.ToBaseValueStr(txtCCChgCurrAbs, Common.Unit.UnitIndex.A);
            }
            if (!string.IsNullOrWhiteSpace(txtCCChgCurrPercent.Text))
            {
                CCChg.prtCurrPercent = TelletiaPrtData.ToBasePercentStr(txtCCChgCurrPercent.Text);
            }

            List<Common.TelletiaVoltSectionPrt> CCChgVoltRiseLst = new List<Common.TelletiaVoltSectionPrt>();
            for (int iLoop = 0; iLoop < 3; iLoop++)
            {
                try
                {
                    if (!TelletiaPrtData.CheckVotSection(dataGridViewCCChgVoltRise.Rows[iLoop]))
                    {
                        CCChgVoltRiseLst.Add(null);
                        continue;
                    }
                    CCChgVoltRiseLst.Add(new Common.TelletiaVoltSectionPrt());
                    TelletiaPrtData.GetVoltSection(dataGridViewCCChgVoltRise.Rows[iLoop], CCChgVoltRiseLst[iLoop]);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Common.Resource.Resource2.ccchgVoltRiseErr, iLoop + 1, ex.Message));
                }
            }
            CCChg.chgVoltRiseSpeed1 = CCChgVoltRiseLst[0];
            CCChg.chgVoltRiseSpeed2 = CCChgVoltRiseLst[1];
            CCChg.chgVoltRiseSpeed3 = CCChgVoltRiseLst[2];

            List<Common.TelletiaWaveSectionPrt> CCChgVoltBiasLst = new List<Common.TelletiaWaveSectionPrt>();
            for (int iLoop = 0; iLoop < 3; iLoop++)
            {
                try
                {
                    if (!TelletiaPrtData.CheckWave(dataGridViewCCChgVoltWave.Rows[iLoop]))
                    {
                        CCChgVoltBiasLst.Add(null);
                        continue;
                    }
                    CCChgVoltBiasLst.Add(new Common.TelletiaWaveSectionPrt());
                    TelletiaPrtData.GetWave(dataGridViewCCChgVoltWave.Rows[iLoop], CCChgVoltBiasLst[iLoop], Common.Unit.type.V, false);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Common.Resource.Resource2.ccchgVoltBiasErr, iLoop + 1, ex.Message));
                }
            }
            CCChg.voltWaveBias1 = CCChgVoltBiasLst[0];
            CCChg.voltWaveBias2 = CCChgVoltBiasLst[1];
            CCChg.voltWaveBias3 = CCChgVoltBiasLst[2];

            Common.ErrorCount errCount = TelletiaPrtData.GetErrCount(dataGridViewCCChgVoltWave);
            if (!errCount.IsEmpty())
            {
                foreach (byte item in errCount.Count)
                {
                    if (item > 10)
                    {
                        throw new Exception(string.Format("{0}-{1}", Common.Resource.Resource.CCChg, Common.Resource.Resource.errCountErr));
                    }
                }
                CCChg.VoltDropErrCount = errCount;
            }

            CCChg.ListAdjacentVoltDrop = new List<Common.TelletiaWaveSectionPrt>();
            for (int iLoop = 0; iLoop < 3; iLoop++)
            {
                try
                {
                    if (!TelletiaPrtData.CheckWave(dataGridViewAdjacentVoltDrop.Rows[iLoop]))
                    {
                        continue;
                    }
                    Common.TelletiaWaveSectionPrt AdjacentVoltDrop = new Common.TelletiaWaveSectionPrt();
                    TelletiaPrtData.GetWave(dataGridViewAdjacentVoltDrop.Rows[iLoop], AdjacentVoltDrop, Common.Unit.type.V, true);
                    CCChg.ListAdjacentVoltDrop.Add(AdjacentVoltDrop);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Common.Resource.Resource2.ccchgVoltAdjErr, iLoop + 1, ex.Message));
                }
            }

            if (!string.IsNullOrWhiteSpace(txtCCChgVoltPrt.Text))
            {
                CCChg.prtVoltDrop = TelletiaPrtData.ToBaseValueStr(txtCCChgVoltPrt, Common.Unit.UnitIndex.V);
            }

            if (!string.IsNullOrWhiteSpace(txtCCChgVoltPrtFloor.Text))
            {
                CCChg.VoltChange = TelletiaPrtData.ToBaseValueStr(txtCCChgVoltPrtFloor, Common.Unit.UnitIndex.V);

                if (this.checkBoxCCChgOpenBed.Checked)
                {
                    CCChg.OpenNeedleBedWhenVoltChange = 1;
                }
                else
                {
                    CCChg.OpenNeedleBedWhenVoltChange = 0;
                }
            }

            if (!string.IsNullOrWhiteSpace(txtTempRise.Text))
            {
                CCChg.T4Temp = TelletiaPrtData.ToBaseValueStr(txtTempRise, Common.Unit.UnitIndex.C);
            }

            if (!string.IsNullOrWhiteSpace(txtPressRise.Text))
            {
                CCChg.P2Press = TelletiaPrtData.ToBaseValueStr(txtPressRise, Common.Unit.UnitIndex.KPa);
            }

            if (checkBoxCurrSave.Checked)
            {
                CCChg.PrtCurrSafe = "1";
            }
            else
            {
                CCChg.PrtCurrSafe = string.Empty;
            }

            if (checkBoxFirstStepEnable.Checked)
            {
                CCChg.fristDelayEnable = "1";
            }
            else
            {
                CCChg.fristDelayEnable = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(txtdelayStep.Text))
            {
                CCChg.delayStep = TelletiaPrtData.ToBaseValueStr(txtdelayStep, Common.Unit.UnitIndex.Sec);
            }

            if (!string.IsNullOrWhiteSpace(txtdelayMainAux.Text))
            {
                CCChg.delayMainAux = TelletiaPrtData.ToBaseValueStr(txtdelayMainAux, Common.Unit.UnitIndex.Sec);
            }

            if (!string.IsNullOrWhiteSpace(txtCycleIR.Text))
            {
                CCChg.cycleIR = TelletiaPrtData.ToBaseValueStr(txtCycleIR, Common.Unit.UnitIndex.Ohm);
            }
            if (!string.IsNullOrWhiteSpace(txtAuxDiffVolt.Text))
            {
                CCChg.auxDiffVolt = TelletiaPrtData.ToBaseValueStr(txtAuxDiffVolt, Common.Unit.UnitIndex.V);
            }
            if (!string.IsNullOrWhiteSpace(txtMainAuxDiffVolt.Text))
            {
                CCChg.mainAuxDiffVolt = TelletiaPrtData.ToBaseValueStr(txtMainAuxDiffVolt, Common.Unit.UnitIndex.V);
            }
        }

        private void dataGridViewCCChgVoltRise_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (!TelletiaPrtData.OnVoltSectionDataGridViewCellValiding(dataGridViewCCChgVoltRise.Rows[e.RowIndex].Cells[e.ColumnIndex], e.ColumnIndex))
                {
                    MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewCCChgVoltWave_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridViewCCChgVoltWave.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (!TelletiaPrtData.OnWaveDataGridViewCellValiding(cell, e.ColumnIndex))
                {
                    MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                    e.Cancel = true;
                    return;
                }
                if (e.ColumnIndex == colCCChgVoltWaveErrCount.Index)
                {
                    if (TelletiaPrtData.GetErrCount(cell) > 10)
                    {
                        MessageBox.Show(Common.Resource.Resource.errCountErr);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
