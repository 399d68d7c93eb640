/*
 * Moves the tool box between calibration modes and ranges around a channel's calibration steps.
 * SwitchTool does nothing unless the ref flag bNeedSwitchTool is set. For some type pairs it first
 * sets the tool to type 17, charges the channel at constant voltage and shuts it. It then sets the
 * tool's mode and range, lets SwitchToolOther decide whether the next step must switch again,
 * waits a configured time and can start a small current. DoSetChlWorkPro shares the same
 * CaliFunction and turns float set points into raw CC, DC, CV or DV instructions. ToolOperation
 * logs through the tip log; DoSetChlWorkPro logs through LogNC.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using static DorveMex.Methods.CaliMethodsEx;
using System.Collections.Generic;
using System.Threading;
using Network;

namespace DorveMex.BLL
{
    /// <summary>
    /// Tool Operation
    /// </summary>
    public class ToolOperation
    {
        private CaliFunction _caliFunction;
        private Common.ITipLog _logInfo;
        /// <summary>
        /// Used only to find the main channel by server IP when aux channels are calibrated in
        /// master-channel mode.
        /// </summary>
        private List<Client> _listClient;
        private CaliSystemConfig _configCali;
        private ToolMatchup _toolMatchup = new ToolMatchup();
        private DoSetChlWorkPro _doSetChlWorkPro;

        /// <summary>
        /// new ToolOperation
        /// </summary>
        /// <param name="listClient">Client List</param>
        /// <param name="configCali">Configuration</param>
        /// <param name="caliFunction">cali Function</param>
        /// <param name="logInfo">Log Info</param>
        public ToolOperation(List<Client> listClient, CaliSystemConfig configCali, CaliFunction caliFunction, Common.ITipLog logInfo)
        {
            _listClient = listClient;
            _configCali = configCali;
            _caliFunction = caliFunction;
            // Channel work commands and tool commands both go through this one CaliFunction
            // instance.
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            _logInfo = logInfo;
        }
        /// <summary>
        /// 切换工装
        /// </summary>
        /// <param name="caliChl">校准通道</param>
        /// <param name="toolBox">工装</param>
        /// <param name="nRangeIndex">量程标识</param>
        /// <param name="byCaliType">校准项</param>
        /// <param name="IsSetALittleCurrent">是否需要发送微小电流</param>
        /// <param name="bNeedSwitchTool">是否需要切换工装</param>
        public bool SwitchTool(CaliChannel caliChl, CailBox toolBox, int nRangeIndex, byte byCaliType, bool IsSetALittleCurrent, ref bool bNeedSwitchTool)
        {
            // Returns at once when no switch is pending. The flag is cleared below after a
            // successful mode change, so repeated calls skip the tool until SwitchToolOther sets
            // it again.
            if (!bNeedSwitchTool)
            {
                return true;
            }
            // The mapped type differs from byCaliType only for DCAUX. The branch test below reads
            // the type stored on the tool box, not the requested one.
            byte switchToolCaliType = SwitchToolCaliType(toolBox, byCaliType);
            CaliType.eStepType type = CaliType.GetType(toolBox.SwitchTool_caliType);
            // Because && binds tighter than ||, this holds for a stored ConstVoltageCharge type
            // with switch type 19, or a stored ACV type with switch type 50.
            if (type == CaliType.eStepType.ConstVoltageCharge && switchToolCaliType == 19 || type == CaliType.eStepType.ACV && switchToolCaliType == 50)
            {
                // Before the real mode change the tool is set to type 17 at range 0. A failure
                // here aborts the whole switch with false.
                if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, 0, 17))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.ToolingFailedToSetTheCalibrationModeMODE_CV, toolBox));
                    return false;
                }

                _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.ToolingSetCalibrationModeMODE_CV, toolBox));
                _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource.Wait50MsForTheToolingRelayToSwitch));
                Thread.Sleep(50);

                // 充电到0V 放掉主控内电压
                double nResetValue = BoxKBCalc.CurrentLongToFloat(caliChl.Box, 1, BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box), CailEnum.DA_ADType.DA);
                // nResetValue is the float equivalent of raw value 1 over the box's maximum
                // voltage range. It is sent as a constant-voltage charge at range index 0. Only an
                // explicit false ends the switch here, because DoSetChl also returns true after an
                // exception.
                if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.constVoltageCharge, caliChl.Box, caliChl.ChlID, 0, nResetValue))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.ChannelFailedToSendLowVoltageChargeCommandToTheDevice, caliChl.ToString()));
                    return false;
                }
                _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.ChannelSendALowVoltageChargingCommandToTheDevice, caliChl.ToString()));
                Thread.Sleep(50);
                // ChlShut is sent after a 50 ms hold, before the tool mode changes; its result is
                // not checked.
                _caliFunction.ChlShut(caliChl.Box, caliChl.ChlID);
            }
            else if (type == CaliType.eStepType.ConstCurrentCharge && switchToolCaliType == 20)
            {
                // Same pre-step as the branch above, taken when the stored type is
                // ConstCurrentCharge and the switch type is 20.
                if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, 0, 17))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.ToolingFailedToSetTheCalibrationModeMODE_CV, toolBox));
                    return false;
                }

                _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.ToolingSetCalibrationModeMODE_CV, toolBox));
                _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource.Wait50MsForTheToolingRelayToSwitch));
                Thread.Sleep(50);

                // 充电到0V 放掉主控内电压
                double nResetValue = BoxKBCalc.CurrentLongToFloat(caliChl.Box, 1, BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box), CailEnum.DA_ADType.DA);
                if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.constVoltageCharge, caliChl.Box, caliChl.ChlID, 0, nResetValue))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.ChannelFailedToSendLowVoltageChargeCommandToTheDevice, caliChl.ToString()));
                    return false;
                }
                _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.ChannelSendALowVoltageChargingCommandToTheDevice, caliChl.ToString()));
                Thread.Sleep(50);
                _caliFunction.ChlShut(caliChl.Box, caliChl.ChlID);
            }

            // The tool range byte is derived from the channel's current range (see GetToolRange)
            // and sent together with the mapped type.
            byte toolRangeIndex = GetToolRange(caliChl, toolBox, nRangeIndex, switchToolCaliType);
            if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, toolRangeIndex, switchToolCaliType))
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource2.ToolingFailedToSetCalibrationMode, toolBox, CaliType.GetType(switchToolCaliType)));
                return false;
            }

            _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource2.ToolingSetCalibrationMode, toolBox, CaliType.GetType(switchToolCaliType)));

            // Cleared before SwitchToolOther so only that method can request another switch. For
            // types it does not handle, the flag stays false.
            bNeedSwitchTool = false;
            SwitchToolOther(caliChl, toolBox, switchToolCaliType, ref bNeedSwitchTool);
            // The settle wait comes from configuration and runs after every successful mode
            // change, before any small current is applied.
            int toolWaitTime = ToolWaitTime.GetToolWaitTime(_configCali);
            _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.ToolingSwitchingWaitingTimeMs, toolWaitTime));
            Thread.Sleep(toolWaitTime);

            // The small current uses the original byCaliType, not the mapped one, so a DCAUX step
            // sends none.
            if (IsSetALittleCurrent)
            {
                SetALittleCurrent(caliChl, nRangeIndex, byCaliType);
            }

            return true;
        }

        /// <summary>
        /// 切换工装的校准类型
        /// </summary>
        /// <param name="toolBox"></param>
        /// <param name="byCaliType"></param>
        /// <returns></returns>
        private byte SwitchToolCaliType(CailBox toolBox, byte byCaliType)
        {
            // Only DCAUX is remapped: to DV under the independent supply mode, otherwise to 17.
            // Every other type passes through unchanged.
            byte switchToolCaliType = byCaliType;
            if (byCaliType == (byte)CailEnum.CaliType.DCAUX)
            {
                if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.IndependentPowerSupply)
                {
                    switchToolCaliType = (byte)CailEnum.CaliType.DV;
                }
                else
                {
                    switchToolCaliType = 17;
                }
            }
            return switchToolCaliType;
        }

        /// <summary>
        /// 切换工装其他项目
        /// </summary>
        private void SwitchToolOther(CaliChannel caliChl, CailBox toolBox, byte byCaliType, ref bool bNeedSwitchTool)
        {
            // For DV, a multi-range tool never needs another switch. A single-range tool needs one
            // whenever the channel box lacks DV support, so the next SwitchTool call repeats the
            // mode change.
            if (byCaliType == (byte)CailEnum.CaliType.DV)
            {
                // 工装多量程
                if (BoxCalc.IsMultRangeTool(toolBox))
                {
                    bNeedSwitchTool = false;
                    return;
                }

                bNeedSwitchTool = !BoxCalc.DVSupport(caliChl.Box);
                return;
            }
            // For DCAUX, another switch is requested only under the independent supply with a
            // single-range tool; any other aux mode clears the flag.
            if (byCaliType == (byte)CailEnum.CaliType.DCAUX)
            {
                //DVAUX By independent power supply
                if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.IndependentPowerSupply)
                {
                    // 工装多量程
                    if (BoxCalc.IsMultRangeTool(toolBox))
                    {
                        bNeedSwitchTool = false;
                        return;
                    }
                    bNeedSwitchTool = true;
                }
                else
                {
                    bNeedSwitchTool = false;
                }
            }
        }

        /// <summary>
        /// 获取工装的档位
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <returns></returns>
        public byte GetToolRange(CaliChannel caliChl, CailBox toolBox, int nRangeIndex, byte byCaliType)
        {
            // DC multi-range types match the tool range to the channel's current range at
            // nRangeIndex. All other types use the box's largest current range, so their tool
            // range ignores nRangeIndex. The GetUserRange result is cast to a byte.
            double range = 0;
            ///DC_MULT、DC_MULT_LASING
            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.DCMult)
            {
                range = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
            }
            else
            {
                range = BoxCalc.GetBoxMaxCurrRangeVal(caliChl.Box);
            }
            byte userRange = (byte)BoxCalc.GetUserRange(toolBox, byCaliType, range);
            return userRange;
        }

        /// <summary>
        /// 切换工装档位在校准外接设备时DV
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        /// <param name="byCaliType">校准项</param>
        /// <param name="nRangeIndex">主控校准量程标识</param>
        /// <param name="nToolRangeIndex">工装校准量程标识</param>
        /// <param name="setValue">设定值</param>
        /// <param name="bIsFirstCall">第一次调用标识</param>
        /// <returns></returns>
        public bool SwitchToolCaliModeInCaliAuxDV(CaliChannel caliChl, CailBox toolBox, byte byCaliType,
            int nRangeIndex, byte nToolRangeIndex, double setValue, bool bIsFirstCall)
        {
            // Only DCAUX and DCAUX_Lasing act here. Other types, and aux modes other than the two
            // handled, return true without sending anything.
            switch (byCaliType)
            {
                case (byte)CailEnum.CaliType.DCAUX:
                case (byte)CailEnum.CaliType.DCAUX_Lasing:
                    // In master-channel mode the aux voltage comes from charging the main channel
                    // to setValue on nRangeIndex. A missing main channel or a failed send returns
                    // false.
                    if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.CaliMasterChannel)
                    {
                        //同一IP下 ChlID最小的通道（第一通道）
                        CaliChannel mainChl = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP), caliChl, _logInfo);
                        if (mainChl == null)
                        {
                            return false;
                        }
                        // VOLT_OUR
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.constVoltageCharge
                            , mainChl.Box, mainChl.ChlID, nRangeIndex, setValue))
                        {
                            _logInfo.SendTip(Common.Log.Leaver.Error, string.Format("{0} 设置主通道充电电压失败",
                                CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex)));
                            return false;
                        }
                        return true;
                    }
                    else if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.IndependentPowerSupply)
                    {
                        // 工装多量程
                        if (!BoxCalc.IsMultRangeTool(toolBox))
                        {
                            //第一次调用时，需要设置工装的校准模式
                            if (bIsFirstCall)
                            {
                                // A single-range tool is put into DV mode at nToolRangeIndex only
                                // on the first call, followed by the configured settle time. Every
                                // call, for any tool, then sets the tool output to setValue, and a
                                // failure there returns false.
                                if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, nToolRangeIndex,
                                      (byte)CailEnum.CaliType.DV))
                                {
                                    _logInfo.SendTip(Common.Log.Leaver.Error, string.Format("{0} 设置工装校准模式",
                                        CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex)));
                                    return false;
                                }

                                Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
                            }
                        }

                        //	TOOL_OUT
                        if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 0))
                        {
                            _logInfo.SendTip(Common.Log.Leaver.Error, string.Format("{0} 设置工装输出电压"
                                , CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex)));
                            return false;
                        }
                        return true;
                    }
                    break;

                default: return true;
            }
            return true;
        }

        /// <summary>
        /// 发送微小电流
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        public void SetALittleCurrent(CaliChannel caliChl, int nRangeIndex, byte byCaliType)
        {
            // Only DCAUX is skipped; DCAUX_Lasing still gets a small current.
            if (byCaliType == (byte)CailEnum.CaliType.DCAUX)
            {
                return;
            }
            //充电  True 为充电
            bool bIsRecharge = CaliType.IsRecharge(byCaliType);
            // The set point is the float equivalent of raw value 1 in the current range
            // GetBoxCurrRangeVal returns for index -1. IsRecharge picks charge or discharge on
            // nRangeIndex, and both send results are ignored.
            double fValue = BoxKBCalc.CurrentLongToFloat(caliChl.Box, 1, BoxCalc.GetBoxCurrRangeVal(caliChl.Box, -1), CailEnum.DA_ADType.DA);
            if (bIsRecharge)
            {
                //恒流充电
                _doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.constCurrentCharge, caliChl.Box, caliChl.ChlID, nRangeIndex, fValue);
                _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.ChannelSendASmallDischargeCurrentCommandToTheDevice, caliChl));
            }
            else
            {
                //恒流放电
                _doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.constCurrentDisCharge, caliChl.Box, caliChl.ChlID, nRangeIndex, fValue);
                _logInfo.SendTip(Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.ChannelSendASmallDischargeCurrentCommandToTheDevice, caliChl));
            }
        }

        /// <summary>
        /// 工装在档位切换完成后发送启动校准命令
        /// </summary>
        /// <param name="toolBox"></param>
        public bool ToolChlStartCali(CailBox toolBox)
        {
            // Multi-range tools get no start command and count as started; single-range tools are
            // started on their toolTempChlID channel.
            if (BoxCalc.IsMultRangeTool(toolBox))
            {
                return true;
            }
            else
            {
                return _caliFunction.ChlStartCali(toolBox, toolBox.toolTempChlID);
            }
        }

        /// <summary>
        /// 发送结束校准 不显示日志且忽略超时
        /// </summary>
        /// <param name="toolBox"></param>
        public bool ToolChlEndCali(CailBox toolBox)
        {
            // Unlike ToolChlStartCali, this sends for multi-range tools too, always on
            // toolTempChlID.
            return _caliFunction.ToolChlEndCali(toolBox, toolBox.toolTempChlID);
        }
    }

    /// <summary>
    /// DoSet Chl Work Process
    /// </summary>
    public class DoSetChlWorkPro
    {
        private CaliFunction _caliFunction;

        /// <summary>
        /// new DoSetChlWorkPro
        /// </summary>
        /// <param name="caliFunction">cali Function</param>
        public DoSetChlWorkPro(CaliFunction caliFunction)
        {
            _caliFunction = caliFunction;
        }

        /// <summary>
        /// Set Chl
        /// </summary>
        /// <param name="type">work Process Type</param>
        /// <param name="box">cail Box</param>
        /// <param name="chlID">chl ID</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="fValue">value</param>
        public bool DoSetChl(CaliWorkType.WorkProcessType type, CailBox box, int chlID, int nRangeIndex, double fValue)
        {
            // Returns false only when the chosen instruction send returns false. Unknown types
            // return true, and any exception is logged and also reported as true, so callers see
            // it as success.
            try
            {
                switch (type)
                {
                    case CaliWorkType.WorkProcessType.constCurrentCharge:
                        return DoSetConstCurrentChargeMr(box, chlID, nRangeIndex, fValue);

                    case CaliWorkType.WorkProcessType.constCurrentDisCharge:
                        return DoSetConstCurrentDisChargeMr(box, chlID, nRangeIndex, fValue);

                    case CaliWorkType.WorkProcessType.constVoltageCharge:
                        return DoSetConstVoltageChargeMr(box, chlID, nRangeIndex, fValue);

                    case CaliWorkType.WorkProcessType.constVoltageDishcharge:
                        return DoSetConstVoltageDishargeMr(box, chlID, nRangeIndex, fValue);

                    default: return true;
                }
            }
            catch (System.Exception err)
            {
                Common.LogNC.LogErr("DoSetChlWorkProcessMr Exception:" + err.ToString());
            }
            return true;
        }

        /// <summary>
        /// Set Constant Current Charge Mr
        /// </summary>
        /// <param name="box">cail Box</param>
        /// <param name="chlID">chl ID</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="fValue">value</param>
        private bool DoSetConstCurrentChargeMr(CailBox box, int chlID, int nRangeIndex, double fValue)
        {
            // The float is turned into a raw value in the current range at nRangeIndex, then
            // reinterpreted as uint for the instruction.
            int data = BoxKBCalc.CurrentFloatToLong(box, fValue, BoxCalc.GetBoxCurrRangeVal(box, nRangeIndex), CailEnum.DA_ADType.AD);
            Common.LogNC.LogHit(string.Format("CC" + Common.Resource.Resource.SetValue + Common.Resource.Resource.digitalValue + ":{0}", data));
            return _caliFunction.SetCCInstruction(box, chlID, (byte)nRangeIndex, (uint)data);
        }

        /// <summary>
        /// Set Constant Current DisCharge Mr
        /// </summary>
        /// <param name="box">cail Box</param>
        /// <param name="chlID">chl ID</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="fValue">value</param>
        private bool DoSetConstCurrentDisChargeMr(CailBox box, int chlID, int nRangeIndex, double fValue)
        {
            int data = BoxKBCalc.CurrentFloatToLong(box, fValue, BoxCalc.GetBoxCurrRangeVal(box, nRangeIndex), CailEnum.DA_ADType.AD);
            Common.LogNC.LogHit(string.Format("DC" + Common.Resource.Resource.SetValue + Common.Resource.Resource.digitalValue + ":{0}", data));
            return _caliFunction.SetDCInstruction(box, chlID, (byte)nRangeIndex, (uint)data);
        }

        /// <summary>
        /// Set Constant Voltage Charge Mr
        /// </summary>
        /// <param name="box">cail Box</param>
        /// <param name="chlID">chl ID</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="fValue">value</param>
        private bool DoSetConstVoltageChargeMr(CailBox box, int chlID, int nRangeIndex, double fValue)
        {
            int data = BoxKBCalc.VoltageFloatToLong(box, fValue, BoxCalc.GetBoxVoltRangeVal(box, nRangeIndex), CailEnum.DA_ADType.AD);
            // The voltage is scaled in the range at nRangeIndex, but the instruction carries the
            // box's highest current range index: with CurrRangeNum 4 it sends 3.
            byte maxCurrRangeIndex = (byte)(box.CurrRangeNum - 1);
            Common.LogNC.LogHit(string.Format("CV" + Common.Resource.Resource.SetValue + Common.Resource.Resource.digitalValue + ":{0}", data));
            return _caliFunction.SetCVInstruction(box, chlID, maxCurrRangeIndex, (uint)data);
        }

        /// <summary>
        /// Set Constant Voltage Dishcharge Mr
        /// </summary>
        /// <param name="box">cail Box</param>
        /// <param name="chlID">chl ID</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="fValue">value</param>
        private bool DoSetConstVoltageDishargeMr(CailBox box, int chlID, int nRangeIndex, double fValue)
        {
            int data = BoxKBCalc.VoltageFloatToLong(box, fValue, BoxCalc.GetBoxVoltRangeVal(box, nRangeIndex), CailEnum.DA_ADType.AD);
            // Same range handling as the CV set: the voltage range comes from nRangeIndex, and the
            // instruction carries the highest current range index.
            byte maxCurrRangeIndex = (byte)(box.CurrRangeNum - 1);
            Common.LogNC.LogHit(string.Format("DV" + Common.Resource.Resource.SetValue + Common.Resource.Resource.digitalValue + ":{0}", data));
            return _caliFunction.SetDVInstruction(box, chlID, maxCurrRangeIndex, (uint)data);
        }
    }
}
