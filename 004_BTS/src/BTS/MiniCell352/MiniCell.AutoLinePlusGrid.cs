/*
 * Fills in cell values and background styles for two virtual-mode grids on the MiniCell form: a
 * per-station PLC status grid and a floor temperature grid. In the status grid, the first rows are
 * heating fixtures taken from listFixDeviceMapping, and the next CoolFixCount rows are cooling
 * stations. Each column's PlcStatus.type selects a handler that reads shared state from
 * ConfigVariable.Instance, such as the PLC status dictionaries and channels found through
 * Client.LookForChl. The handler then sets e.Value and cell.Style, where the offline style
 * replaces normal or warning whenever the station is offline. The floor grid branches on
 * devPlcType into three variants that map a column to a 1-based fixture and a row to a floor.
 */
using AutoLine;
using AutoLineLogistics.Offer.Fix;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Static;
using AutoLineProject;
using BTSDALib;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ConfigInterface;
using Common.Log;
using Bramedor.BTS.Service;
using Network;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.ServiceModel;
using System.Windows.Forms;
using FixtureConfig = Common.AutoLinePlusConfig.FixtureConfig;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Handles one status-grid cell. The row index decides between a heating fixture and a
        /// cooling station. Example: with 4 mapped fixtures and CoolFixCount 2, rows 0–3 are
        /// fixtures, rows 4–5 are cooling stations 0–1, and row 6 is left without a value.
        /// </summary>
        private void dataGridViewFixtureView_ValueNeeded_PLCStatus_plus(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            int nFixCount = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Count;

            // Rows past both fixture and cooling counts get no value, so the grid shows an empty
            // cell there.
            if (e.RowIndex >= nFixCount + ConfigVariable.Instance.ConfigPlus.CoolFixCount)
            {
                return;
            }

            int nFixIndex = e.RowIndex;
            if (nFixIndex < nFixCount) //有固成夹具
            {
                // The grid row is translated to a device/fixture pair; the row number itself is
                // not the fixture number.
                FixDeviceMapping FixDevMap = DFPMore.GetFixDeviceMappingByDataGrid_nIndex(nFixIndex); //dataIndex -> dev fix
                // FixID is 1-based, so FixID 3 becomes index 2 in ListFixStatusPlus and in the
                // online checks.
                int FixIndex = FixDevMap.FixID - 1; //fix index

                // The status list can be shorter than the mapping; such rows are left blank
                // instead of indexing past the list.
                if (FixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    return;
                }

                FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[FixIndex];

                // Column types in SpecialTreatment go to a dedicated branch. A type listed there
                // that has no case below gets no value, because the return after the switch runs
                // either way.
                if (PlcStatus.SpecialTreatment.Contains(col.ColType))
                {
                    switch (col.ColType)
                    {
                        case Common.PlcStatus.type.ColumnID:
                            e.Value = Other.GetDevNameRename(FixDevMap.DevID);
                            break;
                        case Common.PlcStatus.type.ColumnName:
                            e.Value = Other.GetFixNameRename(FixDevMap.FixID);
                            break;
                        case Common.PlcStatus.type.PlcConnectStatus:
                            // Receives the zero-based FixIndex, which is the index the connection
                            // check expects.
                            OnHeatPlcConnectStatus_Plus(cell, e, FixIndex);
                            break;
                        case Common.PlcStatus.type.LineMode:
                            OnLineMode_Plus(cell, fix, e);
                            break;
                        case Common.PlcStatus.type.LineStatus:
                            OnLineStatus_Plus(cell, fix, e);
                            break;
                        case Common.PlcStatus.type.SetPress:
                            SetPress_Heat(cell, e, col.ColType, FixDevMap);
                            break;
                        case Common.PlcStatus.type.TestPress:
                            TestPress_Heat(cell, e, col.ColType, FixDevMap);
                            break;
                        case Common.PlcStatus.type.fromFormationOrCap:
                            FormOrCap_Plus(cell, fix, e);
                            break;
                        case Common.PlcStatus.type._stateOfTemperature:
                            FloorStatus_Plus(cell, fix, e);
                            break;
                        case Common.PlcStatus.type.airPressure:
                            AirPress_Heat(cell, e, col.ColType, FixDevMap);
                            break;
                        case Common.PlcStatus.type.temperatureL:
                            EvnTempLeft_Heat(cell, e, col.ColType, FixDevMap);
                            break;
                        case Common.PlcStatus.type.temperatureR:
                            EvnTempRight_Heat(cell, e, col.ColType, FixDevMap);
                            break;
                        case Common.PlcStatus.type.ComeFrom:
                            BarcodeComeFrom_Heat(cell, e, col.ColType, FixDevMap);
                            break;
                        case Common.PlcStatus.type.ReadHeatTemp1_6_1:
                            // Heating rows show this column only as a placeholder.
                            e.Value = "--";
                            break;
                    }
                    return;
                }

                // Any other column goes through the generic raw-value path, which can colour the
                // cell by the signal value.
                CommonPlcStatusAutomaticProcessing_Heat(cell, e, col.ColType, fix);

                return;
            }
            else    //有制冷工站
            {
                // Cooling rows start right after the fixture rows. With 4 fixtures, row 4 is
                // cooling station 0 and is named ColdPress followed by "1".
                int nCoolIndex = e.RowIndex - nFixCount;
                // The guard protects against a CoolFixCount that is larger than the list of
                // cooling status entries.
                if (nCoolIndex >= ConfigVariable.Instance.ListCoolFixStatusPlus.Count)
                {
                    return;
                }

                CoolFixStatusPlus coolfix = ConfigVariable.Instance.ListCoolFixStatusPlus[nCoolIndex];

                if (PlcStatus.SpecialTreatment.Contains(col.ColType))
                {
                    switch (col.ColType)
                    {
                        case Common.PlcStatus.type.ColumnID:
                            // Cooling stations have no device ID, so the ID column is blank.
                            e.Value = "";
                            break;
                        case Common.PlcStatus.type.ColumnName:
                            e.Value = Common.Resource.Resource.ColdPress + (nCoolIndex + 1).ToString();
                            break;
                        case Common.PlcStatus.type.PlcConnectStatus:
                            // The station index here comes from the row position, while the
                            // pressure and generic cases use coolfix.FixtureID - 1.
                            OnCoolPlcConnectStatus_Plus(cell, e, nCoolIndex);
                            break;
                        case Common.PlcStatus.type.LineMode:
                            e.Value = "--";
                            break;
                        case Common.PlcStatus.type.LineStatus:
                            e.Value = "--";
                            break;
                        case Common.PlcStatus.type.SetPress:
                            // Set and test pressure for a cooling station are both read from the
                            // cooling status dictionary under the column's own type, then
                            // formatted as pressure text.
                            PlcStatus_Cool(cell, e, coolfix, Other.GetDisplayPressStr(GetdicPlcStatus_Cool(coolfix.FixtureID - 1, col.ColType)));
                            break;
                        case Common.PlcStatus.type.TestPress:
                            PlcStatus_Cool(cell, e, coolfix, Other.GetDisplayPressStr(GetdicPlcStatus_Cool(coolfix.FixtureID - 1, col.ColType)));
                            break;
                        case Common.PlcStatus.type.fromFormationOrCap:
                            e.Value = "--";
                            break;
                    }
                    return;
                }

                // Cooling columns outside SpecialTreatment show the raw dictionary value.
                CommonPlcStatusAutomaticProcessing_Cool(cell, e, col.ColType, coolfix);
            }
        }

        /// <summary>
        /// Shows pre-formatted text with a style that depends only on whether the heating fixture
        /// is online. This helper never applies the warning style.
        /// </summary>
        private void PlcStatus_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, FixDeviceMapping FixDevMap, string strMsg)
        {
            // This initial value is always overwritten by one of the two branches below.
            DataGridViewCellStyle bgColor = _styleOffline;

            e.Value = strMsg;

            if (!FixOnline.IsFixOnLine_Heat(FixDevMap.FixID - 1))
            {
                bgColor = _styleOffline;
            }
            else
            {
                bgColor = _styleNormal;
            }

            cell.Style = bgColor;
        }

        /// <summary>
        /// Generic heating column. It reads the raw int for this grid row and column type. If
        /// GetPlcSignalFieldColor recognises the value, it supplies both the text and the style.
        /// Otherwise the number itself is shown: 1 gets the warning style and any other value gets
        /// the normal style.
        /// </summary>
        private void CommonPlcStatusAutomaticProcessing_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, FixStatusPlus fix)
        {
            DataGridViewCellStyle bgColor = _styleOffline;

            // The lookup is keyed by e.RowIndex, the grid row, and not by the fixture index taken
            // from the mapping.
            int val = Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            string sval = string.Empty;

            if (Other.GetPlcSignalFieldColor(val, plcType, ref sval, ref bgColor))
            {
                e.Value = sval;
            }
            else
            {
                e.Value = val;
                bgColor = val == 1 ? _styleWarning : _styleNormal;
            }

            // This check comes last so that an offline fixture overrides any colour chosen from
            // the signal value.
            if (!FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                bgColor = _styleOffline;
            }

            cell.Style = bgColor;
        }
        
        /// <summary>
        /// Connection cell for a heating fixture. Online shows "connect" in the normal style.
        /// Offline shows "disconnect" in the warning style, not the offline style, so a lost
        /// connection stands out.
        /// </summary>
        private void OnHeatPlcConnectStatus_Plus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nFixIndex)
        {
            DataGridViewCellStyle bgColor;

            // Starts empty, so the tooltip is cleared unless the online check reports an error
            // message.
            string strError = string.Empty;
            if (FixOnline.IsFixOnLine_Heat(nFixIndex, ref strError))
            {
                bgColor = _styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                bgColor = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }

            cell.Style = bgColor;
            cell.ToolTipText = strError;
        }

        /// <summary>
        /// Set pressure. Where it comes from depends on the PLC type. Quadrant reads the status
        /// dictionary. M2AU reads the fixture's first configured channel and that channel's first
        /// auxiliary channel. Other PLC types, and any missing config, channel or aux entry, show
        /// 0.
        /// </summary>
        private void SetPress_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, FixDeviceMapping FixDevMap)
        {
            int val = 0;

            Common.Device.PlcType type = ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (type == Common.Device.PlcType.Quadrant)
            {
                val = Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            else if (type == Common.Device.PlcType.M2AU)
            {
                // Only the first channel configured for the fixture carries the pressure data.
                List<FixtureConfig> m_ListFixtureConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(FixDevMap.FixID - 1);
                if (m_ListFixtureConfig.Count > 0)
                {
                    Common.Channel chl = ConfigVariable.Instance.Client.LookForChl(ConfigVariable.Instance.devType, FixDevMap.DevID, m_ListFixtureConfig[0].UnitID, m_ListFixtureConfig[0].ChlID);
                    if (chl != null)
                    {
                        if (chl.ListAuxChl.Count > 0)
                        {
                            // Aux channels of type and_setSyncBit hold packed data that AuxCustom
                            // decodes. The first decoded pressure is used.
                            if (chl.ListAuxChl[0].ChlType == Common.ChlType.type.and_setSyncBit)
                            {
                                AuxCustom aux = new AuxCustom();
                                aux.builder(chl.ListAuxChl[0]);
                                if (aux.listPress.Count > 0)
                                {
                                    val = (int)(aux.listPress[0]);
                                }
                            }
                            else
                            {
                                // Otherwise the set pressure is the upper 32 bits of CEng.
                                // Example: CEng 0x00000064_00000032 gives 0x64 = 100 here, and
                                // TestPress_Heat reads 0x32 = 50 from the low half.
                                val = (int)((chl.ListAuxChl[0].CEng >> 32) & 0xFFFFFFFF);
                            }
                        }
                    }
                }
            }

            PlcStatus_Heat(cell, e, FixDevMap, Other.GetDisplayPressStr(val));
        }

        /// <summary>
        /// Test pressure. It follows the same channel lookup as SetPress_Heat but reads different
        /// fields, and it also supports the buildRoad PLC type.
        /// </summary>
        private void TestPress_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, FixDeviceMapping FixDevMap)
        {
            int val = 0;

            Common.Device.PlcType type = ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (type == Common.Device.PlcType.Quadrant)
            {
                val = Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            else if (type == Common.Device.PlcType.M2AU)
            {
                List<FixtureConfig> m_ListFixtureConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(FixDevMap.FixID - 1);
                if (m_ListFixtureConfig.Count > 0)
                {
                    Common.Channel chl = ConfigVariable.Instance.Client.LookForChl(ConfigVariable.Instance.devType, FixDevMap.DevID, m_ListFixtureConfig[0].UnitID, m_ListFixtureConfig[0].ChlID);
                    if (chl != null)
                    {
                        if (chl.ListAuxChl.Count > 0)
                        {
                            if (chl.ListAuxChl[0].ChlType == Common.ChlType.type.and_setSyncBit)
                            {
                                AuxCustom aux = new AuxCustom();
                                aux.builder(chl.ListAuxChl[0]);
                                if (aux.listPress.Count > 0)
                                {
                                    val = (int)(aux.listPress[0]);
                                }
                            }
                            else
                            {
                                // The int cast keeps only the low 32 bits of CEng, which is the
                                // half SetPress_Heat does not use.
                                val = (int)(chl.ListAuxChl[0].CEng);
                            }
                        }
                    }
                }
            }
            else if (type == Common.Device.PlcType.buildRoad)
            {
                List<FixtureConfig> m_ListFixtureConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(FixDevMap.FixID - 1);
                if (m_ListFixtureConfig.Count > 0)
                {
                    Common.Channel chl = ConfigVariable.Instance.Client.LookForChl(ConfigVariable.Instance.devType, FixDevMap.DevID, m_ListFixtureConfig[0].UnitID, m_ListFixtureConfig[0].ChlID);
                    if (chl != null)
                    {
                        if (chl.ListAuxChl.Count > 0)
                        {
                            // The cast applies before the division, so this is integer division.
                            // Example: CCap 2500 gives 2.
                            val = (int)(chl.ListAuxChl[0].CCap) / 1000;
                        }
                    }
                }
            }

            PlcStatus_Heat(cell, e, FixDevMap, Other.GetDisplayPressStr(val));
        }

        /// <summary>
        /// Shows the line progress text in parentheses. The cell is normal or offline only and
        /// never shows a warning.
        /// </summary>
        private void FloorStatus_Plus(DataGridViewCell cell, FixStatusPlus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle bgColor = _styleNormal;

            e.Value = string.Format("({0})", LineStatusProgress.Text(fix.Progres));

            if (!FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                bgColor = _styleOffline;
            }

            cell.Style = bgColor;
        }

        /// <summary>
        /// Air pressure is only available with a QuadrantEnv PLC. Every other type shows the
        /// formatted text for 0.
        /// </summary>
        private void AirPress_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, FixDeviceMapping FixDevMap)
        {
            int val = 0;

            Common.Device.PlcType type = ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (type == Common.Device.PlcType.QuadrantEnv)
            {
                val = Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }

            PlcStatus_Heat(cell, e, FixDevMap, Other.GetDisplayAirPressureStr(val));
        }

        /// <summary>
        /// Left ambient temperature, read only for QuadrantEnv. Other PLC types format 0.
        /// </summary>
        private void EvnTempLeft_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, FixDeviceMapping FixDevMap)
        {
            int val = 0;

            Common.Device.PlcType type = ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (type == Common.Device.PlcType.QuadrantEnv)
            {
                val = Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }

            PlcStatus_Heat(cell, e, FixDevMap, Other.GetDisplayTempStr(val));
        }

        /// <summary>
        /// Right ambient temperature. It behaves the same as the left one and reads its own column
        /// type.
        /// </summary>
        private void EvnTempRight_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, FixDeviceMapping FixDevMap)
        {
            int val = 0;

            Common.Device.PlcType type = ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (type == Common.Device.PlcType.QuadrantEnv)
            {
                val = Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }

            PlcStatus_Heat(cell, e, FixDevMap, Other.GetDisplayTempStr(val));
        }

        /// <summary>
        /// The origin value is read only on a buildRoad PLC and is shown as a plain number. Other
        /// types show "0".
        /// </summary>
        private void BarcodeComeFrom_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, FixDeviceMapping FixDevMap)
        {
            int val = 0;

            Common.Device.PlcType type = ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (type == Common.Device.PlcType.buildRoad)
            {
                val = Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }

            PlcStatus_Heat(cell, e, FixDevMap, val.ToString());
        }

        /// <summary>
        /// Behaves the same as BarcodeComeFrom_Heat: a buildRoad-only raw value, shown as a number,
        /// styled by the heating fixture's online state.
        /// </summary>
        private void coolComeFrom_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, FixDeviceMapping FixDevMap)
        {
            int val = 0;

            Common.Device.PlcType type = ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (type == Common.Device.PlcType.buildRoad)
            {
                val = Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }

            PlcStatus_Heat(cell, e, FixDevMap, val.ToString());
        }

        #region "制冷工站"

        /// <summary>
        /// Cooling version of PlcStatus_Heat. The text is already formatted, and the style is
        /// normal or offline depending on whether the cooling station is online.
        /// </summary>
        private void PlcStatus_Cool(DataGridViewCell cell, DataGridViewCellValueEventArgs e, CoolFixStatusPlus coolfix, string strMsg)
        {
            DataGridViewCellStyle bgColor = _styleOffline;

            e.Value = strMsg;

            if (!FixOnline.IsFixOnLine_Cool(coolfix.FixtureID - 1))
            {
                bgColor = _styleOffline;
            }
            else
            {
                bgColor = _styleNormal;
            }

            cell.Style = bgColor;
        }

        /// <summary>
        /// Two-level lookup of cooling station index and then status type. It returns 0 when either
        /// key is missing, so missing data cannot be told apart from a real reading of 0.
        /// </summary>
        private int GetdicPlcStatus_Cool(int coolIndex, Common.PlcStatus.type plcType)
        {
            int iVal = 0;

            Dictionary<int, Dictionary<Common.PlcStatus.type, int>> dicCoolFixIndex_dicPlcStatus_Cool = ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool;
            if (dicCoolFixIndex_dicPlcStatus_Cool.ContainsKey(coolIndex) && dicCoolFixIndex_dicPlcStatus_Cool[coolIndex].ContainsKey(plcType))
            {
                iVal = dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][plcType];
            }

            return iVal;
        }

        /// <summary>
        /// Generic cooling column. Unlike the heating path there is no signal-to-text mapping. The
        /// raw number is shown, 1 gets the warning style, other values get normal, and offline
        /// overrides both.
        /// </summary>
        private void CommonPlcStatusAutomaticProcessing_Cool(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, CoolFixStatusPlus coolfix)
        {
            DataGridViewCellStyle bgColor = _styleOffline;

            int val = GetdicPlcStatus_Cool(coolfix.FixtureID - 1, plcType);

            e.Value = val;
            bgColor = val == 1 ? _styleWarning : _styleNormal;

            if (!FixOnline.IsFixOnLine_Cool(coolfix.FixtureID - 1))
            {
                bgColor = _styleOffline;
            }

            cell.Style = bgColor;
        }
        
        /// <summary>
        /// Connection cell for a cooling station. It uses the same rules as the heating version:
        /// warning style when disconnected, and the error text from the check as the tooltip.
        /// </summary>
        private void OnCoolPlcConnectStatus_Plus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, int ncoolFixIndex)
        {
            DataGridViewCellStyle bgColor;

            string strError = string.Empty;
            if (FixOnline.IsFixOnLine_Cool(ncoolFixIndex, ref strError))
            {
                bgColor = _styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                bgColor = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }

            cell.Style = bgColor;
            cell.ToolTipText = strError;
        }

        #endregion

        /// <summary>
        /// Any mode other than Normal gets the warning style. The mode text is shown either way,
        /// and offline overrides the colour.
        /// </summary>
        private void OnLineMode_Plus(DataGridViewCell cell, FixStatusPlus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle bgColor = _styleNormal;
            if (fix.Modee != FixMode.Mode.Normal)
            {
                bgColor = _styleWarning;
            }

            e.Value = FixMode.Text(fix.Modee);

            if (!FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                bgColor = _styleOffline;
            }

            cell.Style = bgColor;
        }

        /// <summary>
        /// Colour precedence is: offline first, then idle as a warning, then a non-empty error text
        /// as a warning. The tooltip shows the error only in that last case. An offline or idle
        /// fixture clears the tooltip even if an error text exists.
        /// </summary>
        private void OnLineStatus_Plus(DataGridViewCell cell, FixStatusPlus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle bgColor = _styleNormal;

            string strText = LineStatusProgress.Text(fix.Progres);
            e.Value = strText;
            string strError = string.Empty;

            if (!FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                bgColor = _styleOffline;
            }
            else if (fix.Progres == LineStatusProgress.alStatusProgress.StatusIdle)
            {
                bgColor = _styleWarning;
            }
            else if (!string.IsNullOrWhiteSpace(fix.Errorr))  //有异常信息则使用告警颜色
            {
                strError = fix.Errorr;
                bgColor = _styleWarning;
            }

            cell.ToolTipText = strError;
            cell.Style = bgColor;
        }

        private void FormOrCap_Plus(DataGridViewCell cell, FixStatusPlus fix, DataGridViewCellValueEventArgs e)
        {

            DataGridViewCellStyle bgColor = _styleNormal;

            // GetIsFrom decides the label: true shows "formation" and false shows "cap".
            e.Value = Other.GetIsFrom(fix) ? Common.Resource.Resource.formation : Common.Resource.Resource.cap;

            if (!FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                bgColor = _styleOffline;
            }

            cell.Style = bgColor;
        }

        /// <summary>
        /// Floor temperature grid. It picks the variant matching the configured PLC type. Any other
        /// type, such as QuadrantEnv, leaves every cell empty.
        /// </summary>
        private void dataGridViewFloorTemp_CellValueNeeded_AutolinePlus(DataGridViewCellValueEventArgs e)
        {
            if (ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.M2AU)
            {
                dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plcM2AU(e);
                return;
            }
            else if (ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.Quadrant)
            {
                dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plcMiniCell(e);
                return;
            }
            else if (ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.buildRoad)
            {
                dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plc112h(e);
                return;
            }
        }

        /// <summary>
        /// Quadrant variant. The floor ID column shows the row number plus one. Any other column
        /// index is treated as a 1-based fixture number, with cooling columns following the fixture
        /// columns.
        /// </summary>
        private void dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plcMiniCell(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            // The comparison is strict, so a column equal to the fixture count plus the cooling
            // count is still processed.
            if (e.ColumnIndex > (ConfigVariable.Instance.ListFixStatusPlus.Count + ConfigVariable.Instance.ConfigPlus.CoolFixCount))
            {
                return;
            }

            int nFixCount = e.ColumnIndex;

            if (nFixCount < 1)
            {
                return;
            }

            // Fixture columns use the channel found for this floor. The row at OneFixfloorCount,
            // which is one past the last floor, shows the target temperature from DEng. Other rows
            // show the current temperature from CCap. The helper has already ensured ListAuxChl is
            // not empty.
            if (nFixCount <= ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                Common.Channel chl = GetChlByFixID_plcMiniCell(nFixCount, e.RowIndex);
                if (chl == null)
                {
                    return;
                }

                if (e.RowIndex == ConfigVariable.Instance.ConfigPlus.OneFixfloorCount) //目标温度
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].DEng.ToString(), false);
                }
                else
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].CCap.ToString(), false);
                }
            }
            else
            {
                // Cooling columns scan device numbers 1 to TotalMaxDev. The break only leaves the
                // inner loop, so a later online device with a mapped fixture overwrites the value.
                // This branch does not use the column's position among the cooling columns.
                if (ConfigVariable.Instance.ConfigPlus.CoolFixCount <= 0)
                {
                    return;
                }

                for (int u = 0; u < ConfigVariable.Instance.ConfigPlus.TotalMaxDev; u++)
                {
                    Common.Device dev = ConfigVariable.Instance.Client.LookForDev(DeviceType, (byte)(u + 1));

                    if (dev == null || !dev.IsOnline)
                    {
                        continue;
                    }

                    var query = from item in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping where item.DevID == dev.nDev select item;

                    foreach (FixDeviceMapping item2 in query)
                    {
                        Common.Channel chl = GetChlByFixID_plcMiniCell(item2.FixID, e.RowIndex);
                        if (chl == null)
                        {
                            // If a mapped fixture has no usable channel for this row, the whole
                            // cell is abandoned, and any value set from an earlier device stays in
                            // e.Value.
                            return;
                        }

                        if (e.RowIndex == ConfigVariable.Instance.ConfigPlus.OneFixfloorCount) //目标温度
                        {
                            // For cooling data this variant reads PrtCode for the target row and
                            // CurrStepRange for other rows from the fixture channel's first aux
                            // entry.
                            e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].PrtCode.ToString(), false);
                        }
                        else
                        {
                            e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].CurrStepRange.ToString(), false);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the channel that reports a given floor of a fixture. The config index is row ×
        /// FloorChlCount, and the target row reuses the last floor's channel. Example: with
        /// FloorChlCount 2 and OneFixfloorCount 5, row 3 maps to index 6, and rows 4 and 5 both map
        /// to index 8.
        /// </summary>
        private Common.Channel GetChlByFixID_plcMiniCell(int nFixID, int nRowsIndex)
        {
            List<FixtureConfig> m_ListFixtureConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFixID - 1);

            int nAllocmethod = ConfigVariable.Instance.ConfigPlus.FloorChlCount;
            int nIndex = (nRowsIndex) * nAllocmethod;
            if (nRowsIndex == ConfigVariable.Instance.ConfigPlus.OneFixfloorCount) //目标温度
            {
                nIndex = (nRowsIndex - 1) * nAllocmethod;
            }

            // A negative index, or one past the fixture's configured channels, gives null instead
            // of throwing.
            if (nIndex < 0 || nIndex >= m_ListFixtureConfig.Count)
            {
                return null;
            }

            // The configured DevID is converted by GetZwjDevID before the lookup, so the channel
            // is searched under that converted device number.
            UInt16 devMore = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetZwjDevID(nFixID, m_ListFixtureConfig[nIndex].DevID);

            Common.Channel chl = ConfigVariable.Instance.Client.LookForChl(DeviceType, devMore, m_ListFixtureConfig[nIndex].UnitID, m_ListFixtureConfig[nIndex].ChlID);
            if (chl == null || !chl.IsOnline)
            {
                return null;
            }

            // Returning null when there are no aux channels lets callers index ListAuxChl[0]
            // without checking again.
            if (chl.ListAuxChl.Count <= 0)
            {
                return null;
            }

            return chl;
        }

        /// <summary>
        /// M2AU variant. Each floor uses one configured channel at the row's own index, and the
        /// target row reuses the last floor's channel. Cooling columns read temperature lists from
        /// the PLC status of the first online device.
        /// </summary>
        private void dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plcM2AU(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            int nFixCount = e.ColumnIndex;

            if (nFixCount < 1)
            {
                return;
            }

            if (nFixCount <= ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                //得到夹具所占用的部分通道
                List<FixtureConfig> m_ListFixtureConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFixCount - 1);

                int iIndex = e.RowIndex;
                if (e.RowIndex == ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                {
                    iIndex = e.RowIndex - 1;
                }
                if (iIndex < 0 || iIndex >= m_ListFixtureConfig.Count)
                {
                    return;
                }

                UInt16 devMore = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetZwjDevID(nFixCount, m_ListFixtureConfig[iIndex].DevID);

                Common.Channel chl = ConfigVariable.Instance.Client.LookForChl(DeviceType, devMore, m_ListFixtureConfig[iIndex].UnitID, m_ListFixtureConfig[iIndex].ChlID);
                if (chl == null || !chl.IsOnline)
                {
                    return;
                }

                if (chl.ListAuxChl.Count <= 0)
                {
                    return;
                }

                if (e.RowIndex == ConfigVariable.Instance.ConfigPlus.OneFixfloorCount) //目标温度
                {
                    // The low 16 bits are cast to short, so they are read as signed. Example:
                    // 0xFFF6 becomes -10, so temperatures below zero show correctly.
                    double val = (short)(chl.ListAuxChl[0].DCap & 0xFFFF);
                    string text = _sysConfig.SysUnit.ToDisplayTempStr(val.ToString(), false);
                    e.Value = string.Format("{0}", text);
                }
                else
                {
                    double val = (short)(chl.ListAuxChl[0].CCap & 0xFFFF);
                    string text = _sysConfig.SysUnit.ToDisplayTempStr(val.ToString(), false);
                    e.Value = string.Format("{0}", text);
                }
            }
            else
            {
                if (ConfigVariable.Instance.ConfigPlus.CoolFixCount <= 0)
                {
                    return;
                }

                // Only the first online device is used. Its PlcM2AUStatus_Plus holds the status of
                // every cooling station.
                Common.Device.PlcM2AU_Plus m_PlcM2AUStatus_Plus = null;
                for (int u = 0; u < ConfigVariable.Instance.ConfigPlus.TotalMaxDev; u++)
                {
                    Common.Device dev = ConfigVariable.Instance.Client.LookForDev(DeviceType, (byte)(u + 1));

                    if (dev == null || !dev.IsOnline)
                    {
                        continue;
                    }

                    m_PlcM2AUStatus_Plus = dev.PlcM2AUStatus_Plus;
                    break;
                }

                if (m_PlcM2AUStatus_Plus == null)
                {
                    return;
                }

                // Turns the 1-based column into a cooling station index. With 4 fixtures, column 5
                // becomes station 0.
                int iIndex = nFixCount - ConfigVariable.Instance.ListFixStatusPlus.Count - 1;

                if (m_PlcM2AUStatus_Plus == null || m_PlcM2AUStatus_Plus.ListCoolStatus.Count <= iIndex)
                {
                    return;
                }
                // The row selects a floor in that station's temperature list. Rows past the list
                // stay empty.
                if (e.RowIndex >= m_PlcM2AUStatus_Plus.ListCoolStatus[iIndex].ListTemp.Count)
                {
                    return;
                }
                string text = _sysConfig.SysUnit.ToDisplayTempStr(m_PlcM2AUStatus_Plus.ListCoolStatus[iIndex].ListTemp[e.RowIndex].ToString(), false);
                e.Value = string.Format("{0}", text);
            }
        }

        /// <summary>
        /// buildRoad variant. It needs the form's Client to be connected. Fixture rows up to
        /// OneFixfloorCount read Temp from the channel at the row's index. Later rows show the
        /// current cooling temperature from _autoLine. Cooling columns get no value in this
        /// variant.
        /// </summary>
        private void dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plc112h(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            if (e.ColumnIndex > (ConfigVariable.Instance.ListFixStatusPlus.Count + ConfigVariable.Instance.ConfigPlus.CoolFixCount))
            {
                return;
            }

            if (this.Client == null || !this.Client.Connected)
            {
                return;
            }
            int nFixCount = e.ColumnIndex;

            if (nFixCount <= ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                // Unlike the other variants, the row at OneFixfloorCount is not moved back a
                // floor. It reads the channel at that same index and stays empty if the fixture
                // has no channel there.
                if (e.RowIndex <= ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                {
                    //得到夹具所占用的部分通道
                    List<FixtureConfig> m_ListFixtureConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFixCount - 1);

                    int iIndex = e.RowIndex;
                    if (iIndex < 0 || iIndex >= m_ListFixtureConfig.Count)
                    {
                        return;
                    }

                    UInt16 devMore = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetZwjDevID(nFixCount, m_ListFixtureConfig[iIndex].DevID);

                    Common.Channel chl = ConfigVariable.Instance.Client.LookForChl(DeviceType, devMore, m_ListFixtureConfig[iIndex].UnitID, m_ListFixtureConfig[iIndex].ChlID);
                    if (chl == null || !chl.IsOnline)
                    {
                        return;
                    }

                    if (chl.ListAuxChl.Count <= 0)
                    {
                        return;
                    }


                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].Temp.ToString(), false);
                }
                else if (e.RowIndex > ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                {
                    // Every fixture column shows the same cooling temperature in these rows,
                    // because the value does not depend on the column.
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(_autoLine.GetCurrCoolTemp6_1().ToString(), false);
                }
            }
        }

        #region 日志在界面显示的自定义控件


        /// <summary>
        /// Being static, this single lock object is shared by all MiniCell instances.
        /// </summary>
        private static Object LogAppendLock = new object();

        #endregion
    }
}
