/*
 * Computes per-battery metrics from the cap_step tables in MySQL and fills the group-matching
 * screen with the results. The two query methods write a charge/discharge efficiency and a
 * last-to-first discharge ratio into the SortData they receive. The grid handlers rebuild the
 * detail grid from _listQualifiedData and _listLoseData for the group rows the user ticks, and
 * send light on/off commands through _lastMatchClient. btnMatch_Click records that client and then
 * starts OnbtnMatch on a background thread, so any later light command goes to the client that
 * produced the match. The checkbox handlers enable the limit textboxes, and btnSave_Click writes
 * both range lists to a .match file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Resource;
using System.Data;
using System.Threading;
using System.Net.Sockets;
using Network;
using Upgrade;
using BTSDALib;

using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;


namespace BTS
{
    public partial class ViewBatteryMatch : Form
    {
        #region 插入agv配组分选的数据

        

        /// <summary>
        /// Sums charge and discharge capacity over the steps of the latest cycle only and stores
        /// |discharge/charge|*100 in ChgdchgEfficiency. For example, charge 1000 and discharge 950
        /// give 95. If the charge sum is zero, including when the query returns no rows, the field
        /// keeps its previous value. Any exception is logged and swallowed, which leaves the field
        /// untouched.
        /// </summary>
        private void QueryChgDchgEff(SortData sortData)
        {
            try
            {
                // -1 means no cycle has been seen yet. The first row read replaces it.
                int cycle = -1;
                double d64ChgCap = 0;
                double d64DchgCap = 0;

                // The table name is cap_step plus the suffix from GetTableName. Rows come back
                // newest step first, and only the 255 newest rows are read, so a latest cycle
                // longer than that is summed only in part.
                string strQuery = "select * from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID).ToString() + " and unit_id = " + sortData.UnitID.ToString() +
                    " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " order by seq_id desc limit 255";
                DataView dt = MySqlHelper.Execute(sortData.SvrIP, strQuery);

                for (int i = 0; i < dt.Count; i++)
                {
                    int nCycle = Sql.ParseInt32(dt, i, "cycle");
                    // Rows arrive newest first, so the first row fixes the cycle and the first row
                    // with another cycle ends the loop. For example, with cycles 5, 5, 5, 4 the
                    // three rows of cycle 5 are summed and the loop breaks at the row with cycle
                    // 4.
                    if (nCycle != cycle)
                    {
                        if (cycle != -1)
                        {
                            break;
                        }
                        else
                        {
                            cycle = nCycle;
                        }
                    }
                    // A step with a zero range uses the channel's range from sortData instead.
                    float currRange = sortData.CurrRange;
                    float rangeTmp = (float)Sql.ParseDouble(dt, i, "cur_step_range");
                    if (!Common.BTS.IsZero(rangeTmp))
                    {
                        currRange = rangeTmp;
                    }
                    // The scale is computed for each row because each step can carry its own
                    // current range. Raw capacities are divided by it.
                    double currScale = Unit.GetCurrScale(currRange, sortData.DevType);
                    StepType.type stepType = (StepType.type)Sql.ParseInt32(dt, i, "step_type");
                    // Steps that are neither charge nor discharge still count as part of the cycle
                    // but add no capacity.
                    if (StepType.IsCharge(stepType))
                    {
                        double cycCap = Sql.ParseUInt64(dt, i, "test_capchg") / currScale;
                        d64ChgCap += cycCap;
                    }
                    else if (StepType.IsDisCharge(stepType))
                    {
                        double cycCap = Sql.ParseUInt64(dt, i, "test_capdchg") / currScale;
                        d64DchgCap += cycCap;
                    }
                }
                // This guard prevents a division by zero when the cycle has no charge capacity.
                if (d64ChgCap != 0)
                {
                    sortData.ChgdchgEfficiency = Math.Abs((d64DchgCap / d64ChgCap) * 100);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Stores the ratio of the last cycle's discharge capacity to cycle 0's discharge capacity,
        /// times 100, in sortData.StdDev. For example, 900 and 1000 give 90. All three queries use
        /// the same five discharge step types, so changing that set means editing every query.
        /// Exceptions are logged and swallowed.
        /// </summary>
        private void QueryAttenuationPercentage(SortData sortData)
        {
            try
            {
                /////////////质量标准差计算方式，末次循环/第0次循环///////////////////

                //获得末次循环
                string strQuery = "select test_time,test_capdchg,cycle,cur_step_range from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID).ToString() + " and unit_id = " + sortData.UnitID.ToString() +
                   " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and (step_type =" + ((int)StepType.type.Dischg).ToString() + " or step_type = " + ((int)StepType.type.ConstPDsch).ToString() + " or step_type = " +
                   ((int)StepType.type.CCVDischg).ToString() + " or step_type = " + ((int)StepType.type.PDValueL).ToString() + " or step_type = " + ((int)StepType.type.PDRelatL).ToString() +
                   ") order by seq_id desc limit 1";

                // The first query gets the newest discharge step. Its cycle number is taken as the
                // last cycle.
                DataView dt = MySqlHelper.Execute(sortData.SvrIP, strQuery);
                // Despite its name, this variable holds the last cycle number, and the third query
                // uses it.
                uint firstCycleCyp = Sql.ParseUInt32(dt, 0, "cycle"); 
                // With only cycle 0 there is nothing to compare against, so the ratio is forced to
                // zero instead of being computed.
                if(firstCycleCyp == 0)
                {
                    sortData.StdDev = 0.0;
                    return;
                }
                // The second query gets the newest discharge step of cycle 0.
                strQuery = "select test_time,test_capdchg,cycle,cur_step_range from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID).ToString() + " and unit_id = " + sortData.UnitID.ToString() +
                      " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and (step_type =" + ((int)StepType.type.Dischg).ToString() + " or step_type = " + ((int)StepType.type.ConstPDsch).ToString() + " or step_type = " +
                      ((int)StepType.type.CCVDischg).ToString() + " or step_type = " + ((int)StepType.type.PDValueL).ToString() + " or step_type = " + ((int)StepType.type.PDRelatL).ToString() +
                      ")and cycle= 0 order by seq_id desc limit 1";
                dt = MySqlHelper.Execute(sortData.SvrIP, strQuery); 
                // Raw test_capdchg values are used here without dividing by the current scale as
                // QueryChgDchgEff does.
                uint firstDchgCap = Sql.ParseUInt32(dt, 0, "test_capdchg"); 

                // The third query gets the newest discharge step of the last cycle found by the
                // first query.
                strQuery = "select test_time,test_capdchg,cycle,cur_step_range from cap_step" + GetTableName(sortData) + " where dev_uid = " + ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID).ToString() + " and unit_id = " + sortData.UnitID.ToString() +
                   " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and (step_type =" + ((int)StepType.type.Dischg).ToString() + " or step_type = " + ((int)StepType.type.ConstPDsch).ToString() + " or step_type = " +
                   ((int)StepType.type.CCVDischg).ToString() + " or step_type = " + ((int)StepType.type.PDValueL).ToString() + " or step_type = " + ((int)StepType.type.PDRelatL).ToString() +
                   ")and cycle= "+ firstCycleCyp+" order by seq_id desc limit 1";
                dt = MySqlHelper.Execute(sortData.SvrIP, strQuery);
                uint lastDchgCap = Sql.ParseUInt32(dt, 0, "test_capdchg");
                //末次循环/第0次循环
                sortData.StdDev = (double)lastDchgCap / (double)firstDchgCap * 100f;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        #endregion

        #region 查询界面的控件类

        /// <summary>
        /// Adds one detail row for each battery in one qualified group. It reads
        /// _listQualifiedData[SerialIndex*groupNumber] up to, but not including, index
        /// (SerialIndex+1)*groupNumber, so it assumes equal-sized groups stored one after another.
        /// For example, SerialIndex 2 and groupNumber 4 give indices 8 to 11. count is passed by
        /// value, so the caller must advance its own counter afterwards.
        /// </summary>
        private void QualifiedGroupData(int SerialIndex, int groupNumber, int count, int nGruopNumbel)
        {
            for (int i = SerialIndex * groupNumber; i < (SerialIndex + 1) * groupNumber; i++)
            {
                // The counter is incremented before it is written, so the first row shows the
                // passed count plus 1.
                count++;
                SortData data = _listQualifiedData[i];
                int rowIndex = dataGridViewResultDetail.Rows.Add();
                dataGridViewResultDetail.Rows[rowIndex].Cells[0].Value = count;
                // Column 1 shows the group label the caller passes in, which is the group-view row
                // number, not the serial.
                dataGridViewResultDetail.Rows[rowIndex].Cells[1].Value = nGruopNumbel;
                dataGridViewResultDetail.Rows[rowIndex].Cells[2].Value = data.devUnitChl_ID_ToString();
                // Metric columns are found by the column name that CapSort.Text returns, so those
                // names must match the grid's column names.
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.DChgCap)].Value = data.DchgCap;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.DChgTime)].Value = data.DchgTime;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatCap1)].Value = data.PlatCap1;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatCap2)].Value = data.PlatCap2;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatCap3)].Value = data.PlatCap3;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatTime1)].Value = data.PlatTime1;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatTime2)].Value = data.PlatTime2;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatTime3)].Value = data.PlatTime3;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.OpenVolt)].Value = data.OpenVolt;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.MidVolt)].Value = data.MidVolt;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.CcchgTime)].Value = data.CcchgTime;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.ChgdchgEfficiency)].Value = data.ChgdchgEfficiency;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.stdDev)].Value = data.StdDev;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.EndVolt)].Value = data.EndVolt;
                
            }
        }

        /// <summary>
        /// Adds every lost battery as a detail row, with the lose text in the group column. count
        /// is taken by value, and the caller's counter is not changed.
        /// </summary>
        private void lostGroupData(int count)
        {
            foreach (SortData data in _listLoseData)
            {
                count++;
                int rowIndex = dataGridViewResultDetail.Rows.Add();
                dataGridViewResultDetail.Rows[rowIndex].Cells[0].Value = count;
                dataGridViewResultDetail.Rows[rowIndex].Cells[1].Value = Resource.lose;
                dataGridViewResultDetail.Rows[rowIndex].Cells[2].Value = data.devUnitChl_ID_ToString();
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.DChgCap)].Value = data.DchgCap;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.DChgTime)].Value = data.DchgTime;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatCap1)].Value = data.PlatCap1;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatCap2)].Value = data.PlatCap2;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatCap3)].Value = data.PlatCap3;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatTime1)].Value = data.PlatTime1;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatTime2)].Value = data.PlatTime2;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.PlatTime3)].Value = data.PlatTime3;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.OpenVolt)].Value = data.OpenVolt;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.MidVolt)].Value = data.MidVolt;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.CcchgTime)].Value = data.CcchgTime;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.ChgdchgEfficiency)].Value = data.ChgdchgEfficiency;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.stdDev)].Value = data.StdDev;
                dataGridViewResultDetail.Rows[rowIndex].Cells[CapSort.Text(CapSort.type.EndVolt)].Value = data.EndVolt;
            }
        }
        #endregion

        #region 方法
        private void ShowProgress()
        {
            // Sets the running flag before showing the control, and HideProgress clears it in
            // reverse order and then repaints the form.
            ProgressMatchSelect.IsRunning = true;
            ProgressMatchSelect.Visible = true;
        }

        private void HideProgress()
        {
            ProgressMatchSelect.Visible = false;
            ProgressMatchSelect.IsRunning = false;
            Refresh();
        }

        /// <summary>
        /// Empties the textboxes and unchecks the checkboxes that are direct children of both range
        /// group boxes. Controls inside nested containers are not reached. Unchecking raises
        /// CheckedChanged for each box that was checked.
        /// </summary>
        private void ClearAllChkTxt()
        {
            foreach (Control c in groupBoxRange.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
                if (c is CheckBox)
                {
                    (c as CheckBox).Checked = false;
                }
            }
            foreach (Control c in groupBoxTeamRange.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
                if (c is CheckBox)
                {
                    (c as CheckBox).Checked = false;
                }
            }
        }
        #endregion
        #region 事件

        #region 选组参数设置页

        /// <summary>
        /// Each handler in this region enables the min and max textboxes of one selection criterion
        /// only while its checkbox is ticked.
        /// </summary>
        private void checkBoxDChgCap_CheckedChanged(object sender, EventArgs e)
        {
            txtDChgCapMax.Enabled = checkBoxDChgCap.Checked;
            txtDChgCapMin.Enabled = checkBoxDChgCap.Checked;
        }

        private void checkBoxDChgTime_CheckedChanged(object sender, EventArgs e)
        {
            txtDChgTimeMax.Enabled = checkBoxDChgTime.Checked;
            txtDChgTimeMin.Enabled = checkBoxDChgTime.Checked;
        }

        private void checkBoxPlatCap1_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap1Max.Enabled = checkBoxPlatCap1.Checked;
            txtPlatCap1Min.Enabled = checkBoxPlatCap1.Checked;
        }

        private void checkBoxPlatCap2_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap2Max.Enabled = checkBoxPlatCap2.Checked;
            txtPlatCap2Min.Enabled = checkBoxPlatCap2.Checked;
        }

        private void checkBoxPlatCap3_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap3Max.Enabled = checkBoxPlatCap3.Checked;
            txtPlatCap3Min.Enabled = checkBoxPlatCap3.Checked;
        }

        private void checkBoxOpenVolt_CheckedChanged(object sender, EventArgs e)
        {
            txtOpenVoltMax.Enabled = checkBoxOpenVolt.Checked;
            txtOpenVoltMin.Enabled = checkBoxOpenVolt.Checked;
        }

        private void checkBoxMidVolt_CheckedChanged(object sender, EventArgs e)
        {
            txtMidVoltMax.Enabled = checkBoxMidVolt.Checked;
            txtMidVoltMin.Enabled = checkBoxMidVolt.Checked;
        }

        private void checkBoxDcrEff_CheckedChanged(object sender, EventArgs e)
        {
            txtDcrEffMax.Enabled = checkBoxDcrEff.Checked;
            txtDcrEffMin.Enabled = checkBoxDcrEff.Checked;
        }

        private void checkBoxWeakPerc_CheckedChanged(object sender, EventArgs e)
        {
            txtWeakPercMax.Enabled = checkBoxWeakPerc.Checked;
            txtWeakPercMin.Enabled = checkBoxWeakPerc.Checked;
        }

        private void checkBoxIR_CheckedChanged(object sender, EventArgs e)
        {
            txtIRMax.Enabled = checkBoxIR.Checked;
            txtIRMin.Enabled = checkBoxIR.Checked;
        }

        private void checkBoxEndVolt_CheckedChanged(object sender, EventArgs e)
        {
            txtEndVoltMax.Enabled = checkBoxEndVolt.Checked;
            txtEndVoltMin.Enabled = checkBoxEndVolt.Checked;
        }

        #endregion

        #region 组内相差是否启动

        /// <summary>
        /// Each handler in this region enables the max-difference and standard-deviation textboxes
        /// of one within-group criterion only while its checkbox is ticked.
        /// </summary>
        private void checkBoxDChgCapTeam_CheckedChanged(object sender, EventArgs e)
        {
            txtDChgCapMaxDiff.Enabled = checkBoxDChgCapTeam.Checked;
            txtDChgCapStdDev.Enabled = checkBoxDChgCapTeam.Checked;
        }

        private void checkBoxDChgTimeTeam_CheckedChanged(object sender, EventArgs e)
        {
            txtDChgTimeMaxDiff.Enabled = checkBoxDChgTimeTeam.Checked;
            txtDChgTimeStdDev.Enabled = checkBoxDChgTimeTeam.Checked;
        }

        private void checkBoxPlatCap1Team_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap1MaxDiff.Enabled = checkBoxPlatCap1Team.Checked;
            txtPlatCap1StdDev.Enabled = checkBoxPlatCap1Team.Checked;
        }

        private void checkBoxPlatCap2Team_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap2MaxDiff.Enabled = checkBoxPlatCap2Team.Checked;
            txtPlatCap2StdDev.Enabled = checkBoxPlatCap2Team.Checked;
        }

        private void checkBoxPlatCap3Team_CheckedChanged(object sender, EventArgs e)
        {
            txtPlatCap3MaxDiff.Enabled = checkBoxPlatCap3Team.Checked;
            txtPlatCap3StdDev.Enabled = checkBoxPlatCap3Team.Checked;
        }

        private void checkBoxOpenVoltTeam_CheckedChanged(object sender, EventArgs e)
        {
            txtOpenVoltMaxDiff.Enabled = checkBoxOpenVoltTeam.Checked;
            txtOpenVoltStdDev.Enabled = checkBoxOpenVoltTeam.Checked;
        }

        private void checkBoxMidVoltTeam_CheckedChanged(object sender, EventArgs e)
        {
            txtMidVoltMaxDiff.Enabled = checkBoxMidVoltTeam.Checked;
            txtMidVoltStdDev.Enabled = checkBoxMidVoltTeam.Checked;
        }

        private void checkBoxDcrEffTeam_CheckedChanged(object sender, EventArgs e)
        {
            txtDcrEffMaxDiff.Enabled = checkBoxDcrEffTeam.Checked;
            txtDcrEffStdDev.Enabled = checkBoxDcrEffTeam.Checked;
        }

        private void checkBoxWeakPercTeam_CheckedChanged(object sender, EventArgs e)
        {
            txtWeakPercMaxDiff.Enabled = checkBoxWeakPercTeam.Checked;
            txtWeakPercStdDev.Enabled = checkBoxWeakPercTeam.Checked;
        }

        private void checkBoxIRTeam_CheckedChanged(object sender, EventArgs e)
        {
            txtIRMaxDiff.Enabled = checkBoxIRTeam.Checked;
            txtIRStdDev.Enabled = checkBoxIRTeam.Checked;
        }

        private void checkBoxEndVoltTeam_CheckedChanged(object sender, EventArgs e)
        {
            txtEndVoltMaxDiff.Enabled = checkBoxEndVoltTeam.Checked;
            txtEndVoltStdDev.Enabled = checkBoxEndVoltTeam.Checked;
        }

        #endregion

        #region 排序参数与系统参数的选择和设置
        /// <summary>
        /// Starts a match. It refuses while a previous match thread is alive, validates the inputs,
        /// and checks the Team right, falling back to a login dialog. Only then does it record the
        /// client, show progress, disable the form and start OnbtnMatch. Exceptions are logged and
        /// not shown to the user.
        /// </summary>
        private void btnMatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (_thread != null && _thread.IsAlive)
                {
                    MessageBox.Show(Resource.matching, Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!IsConditionalSatisfaction())
                {
                    return;
                }

                if (!Allow(UserManager.type.Team))
                {
                    // The login dialog is prefilled with the current user's name and asks only for
                    // the Team right.
                    UserLogin userLogin = new UserLogin(_client, StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.Login, _sysConfig)
                    {
                        PopedomTypeList = { UserManager.type.Team }
                    };
                    if (userLogin.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
                // Light commands in the group grid go through this client, so they reach the
                // connection the match results came from.
                _lastMatchClient = _client;
                ShowProgress();
                Enabled = false;
                // A background thread does not keep the process alive when the form closes.
                _thread = new Thread(OnbtnMatch);
                _thread.IsBackground = true;
                _thread.Start();
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Reacts to edits in the group grid. Header events (row -1) are ignored. An edit in the
        /// colIndex column rebuilds the detail grid, and an edit in the light column sends light
        /// commands. Any exception, such as a null cell value or an unparsable serial, is logged
        /// with its message only.
        /// </summary>
        private void dataGridViewGroupView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                // Rebuilds the detail grid from scratch, taking each ticked group row in grid
                // order and numbering batteries continuously across the groups.
                if (e.ColumnIndex == colIndex.Index)
                {
                    dataGridViewResultDetail.Rows.Clear();

                    int count = 0;
                    for (int i = 0; i < dataGridViewGroupView.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dataGridViewGroupView[ColChkSelect.Index, i].Value.ToString()))
                        {
                            // The serial column holds either a 1-based group number or the lose
                            // text that marks the row of lost batteries.
                            if (dataGridViewGroupView[ColTxtSerial.Index, i].Value.ToString() != Resource.lose)
                            {
                                int serialIndex = int.Parse(dataGridViewGroupView[ColTxtSerial.Index, i].Value.ToString());
                                int groupNumber = int.Parse(dataGridViewGroupView[ColBattCount.Index, i].Value.ToString());
                                QualifiedGroupData(serialIndex - 1, groupNumber, count, i + 1);
                                // QualifiedGroupData got count by value, so the counter is
                                // advanced here by the group size.
                                count += groupNumber;
                            }
                            else
                            {
                                lostGroupData(count);
                            }

                        }
                    }
                }

                // Turns lights on or off for every channel in the edited row's group. It needs a
                // finished match, a connected client and the Light right.
                if (e.ColumnIndex == ColChkLight.Index)
                {
                    if (_lastMatchClient == null)
                    {
                        return;
                    }
                    if (_client == null || !_client.Connected)
                    {
                        MessageBox.Show(Resource.noConnectSvr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (!Allow(UserManager.type.Light))
                    {
                        UserLogin userLogin = new UserLogin(_client, StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.Login, _sysConfig)
                        {
                            PopedomTypeList = { UserManager.type.Light }
                        };
                        if (userLogin.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    List<Channel> sendChls = new List<Channel>();
                    // This is the checkbox's new value. It is already committed because the
                    // dirty-state handler below commits the edit on each click.
                    bool isLight = (bool)dataGridViewGroupView[ColChkLight.Index, e.RowIndex].Value;
                    if (dataGridViewGroupView[ColTxtSerial.Index, e.RowIndex].Value.ToString() != Resource.lose)
                    {
                        int serialIndex = int.Parse(dataGridViewGroupView[ColTxtSerial.Index, e.RowIndex].Value.ToString());
                        int groupNumber = int.Parse(dataGridViewGroupView[ColBattCount.Index, e.RowIndex].Value.ToString());
                        // Uses the same index math as QualifiedGroupData. For example, serial 3
                        // with 4 batteries per group gives indices 8 to 11.
                        for (int i = (serialIndex - 1) * groupNumber; i < serialIndex * groupNumber; i++)
                        {
                            SortData data = _listQualifiedData[i];
                            Channel ch = _lastMatchClient.LookForChl(data.DevType, (int)data.DevID, (int)data.UnitID, data.ChlID);
                            // One rejected channel aborts the whole row, so no command is sent for
                            // any channel in it.
                            if (!ChlLightJudgement(ch, isLight, sendChls))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        foreach (SortData data in _listLoseData)
                        {
                            Channel ch = _lastMatchClient.LookForChl(data.DevType, (int)data.DevID, (int)data.UnitID, data.ChlID);
                            if (!ChlLightJudgement(ch, isLight, sendChls))
                            {
                                return;
                            }
                        }
                    }
                    // Channels not found on the client were skipped, so only the channels that
                    // were found are sent, all in one call.
                    _lastMatchClient.SendLight(sendChls, isLight);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("单元格变动显示数据是错误：{0}",ex.Message));
            }
        }

        /// <summary>
        /// Returns false only when a light is being switched on for a channel whose work type is
        /// NoUsed, after showing an error. A null channel is skipped and returns true without being
        /// added. Switching a light off is allowed for every channel found.
        /// </summary>
        private bool ChlLightJudgement(Channel chl, bool bLight, List<Channel> listChl)
        {
            if (chl != null)
            {
                if (bLight && WorkType.ToType(chl.WorkType) == WorkType.type.NoUsed)
                {
                    MessageBox.Show(Resource.chlWorkNoLight, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                listChl.Add(chl);
            }
            return true;
        }

        private bool Allow(UserManager.type t)
        {
            // With no client, a lost connection or no logged-in user, no right is granted, and
            // callers fall back to the login dialog.
            if (_client == null || !_client.Connected || !_client.IsUserLogin)
            {
                return false;
            }
            // Decides from the user group's admin flag and rights value through UserManager.Allow.
            return UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, t, false);
        }

        /// <summary>
        /// Commits a checkbox edit as soon as it is clicked. Without this, CellValueChanged would
        /// fire only when the cell loses focus.
        /// </summary>
        private void dataGridViewGroupView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewGroupView.IsCurrentCellDirty)
            {
                dataGridViewGroupView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 保存配组文件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves the current range settings to a .match file. The outer ranges come first in
            // the file and the within-group ranges follow. Cancelling the dialog or getting a null
            // from either getter returns without writing. Exceptions are logged with their message
            // only.
            try
            {
                List<MatchingDataRangeItem> dataRange = GetMatchingDataRange();

                List<MatchingDataRangeItem> dataIntraRange = GetMatchingDataIntraGroupRange();

                // A null from either getter aborts the save before any dialog is shown.
                if (dataRange == null || dataIntraRange == null)
                {
                    return;
                }

                List<MatchingDataRangeItem> saveData = new List<MatchingDataRangeItem>();
                saveData.AddRange(dataRange);
                saveData.AddRange(dataIntraRange);

                SaveFileDialog sfd = new SaveFileDialog();

                // Opens in the folder last saved to, read from BTS.ini, but only if that folder
                // still exists.
                string strPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "MatchMode", "", 1024);
                if (!string.IsNullOrWhiteSpace(strPath) && Directory.Exists(strPath))
                {
                    sfd.InitialDirectory = strPath;
                }
                //设置文件类型
                sfd.Filter = "配组文件|*.match";

                //保存对话框是否记忆上次打开的目录
                sfd.RestoreDirectory = true;

                //按下确定选择的按钮
                string filePath = "";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Remembers the chosen folder for the next save.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "MatchMode", Path.GetDirectoryName(sfd.FileName));
                    filePath = sfd.FileName;
                }
                else
                {
                    return;
                }

                //保存  
                using (Stream fStream = new FileStream(filePath, FileMode.Create))
                {
                    // FileMode.Create overwrites an existing file. BinaryFormatter needs
                    // MatchingDataRangeItem to be serializable, or it throws and the error is
                    // logged.
                    BinaryFormatter binaryFormat = new BinaryFormatter();
                    binaryFormat.Serialize(fStream, saveData);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("保存配组文件时出错：{0}",ex.Message));
            }
        }
        #endregion
    }
}
