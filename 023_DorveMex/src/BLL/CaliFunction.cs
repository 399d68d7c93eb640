/*
 * Wraps a calibration communication thread so that calibration code can drive tester boxes and
 * their channels through plain true/false calls. Each public method forwards to one or more
 * commands on that thread and returns true only when every reply is CailEnum.Reply.Yes. Most write
 * commands run in two phases: the write is sent first, and then GetCheckOperaResult confirms that
 * the device applied it. The CaliChannel objects returned by GetCailChannel hold cached occupy and
 * calibration-start flags, which several methods read to skip redundant commands. Those flags are
 * changed only after the device confirms. Some sequences depend on order: AD data is written
 * before DA, charge limits before discharge limits, and ending calibration comes before a retried
 * start.
 */
using Common;
using Common.Cail;
using Network;
using System;
using System.Collections.Generic;

namespace DorveMex.BLL
{
    /// <summary>
    /// Keeps no state of its own besides the thread reference. The per-channel flags it reads and
    /// writes live in the CaliChannel objects the thread hands back, so every caller that shares
    /// this instance also shares those flags.
    /// </summary>
    public class CaliFunction
    {
        /// <summary>
        /// Sole path to the hardware. Every method here goes through this object, and it is created
        /// once in the constructor and never replaced.
        /// </summary>
        private CaliCommunicateThread _caliCommunicateThread;

        public CaliFunction(List<Client> listClient, int taskID)
        {
            // Only builds the communication thread from the client list and task ID. No command is
            // sent to any device during construction.
            _caliCommunicateThread = new CaliCommunicateThread(listClient,taskID);
        }

        #region 查询
        /// <summary>
        /// 获取某通道的Communicate结构体
        /// </summary>
        /// <param name="box"></param>
        /// <param name="nChlID"></param>
        /// <returns></returns>
        public CaliChannel GetCailChannel(CailBox box, int nChlID)
        {
            // Returns the thread's channel object, not a copy made here. Changing IsOccupy or
            // IsStartCali on the result changes the state the other methods in this class rely on.
            return _caliCommunicateThread.GetCailChannel(box, nChlID);
        }
        /// <summary>
        /// 询问巡检仪工作状态
        /// </summary>
        /// <returns></returns>
        public bool QueryDevWorkState(Device dev)
        {
            // Converts the thread's reply into a bool. Any reply other than Yes, such as No, reads
            // as "not working" and is not distinguished from a communication failure.
            return _caliCommunicateThread.ZWJCheckWork(dev) == CailEnum.Reply.Yes;
        }
        /// <summary>
        /// 查询巡检仪现在是否被占用
        /// </summary>
        /// <returns></returns>
        public bool QueryDevOccupied(Device dev)
        {
            // Follows the same rule as the work-state query: only a Yes reply means occupied, so
            // any other reply reports false.
            return _caliCommunicateThread.ZWJCheckOccupy(dev) == CailEnum.Reply.Yes;
        }

        #endregion

        #region 占用开放
        /// <summary>
        /// 占用与开放巡检仪通道(单通道)
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="bOccupy">占用与开放</param>
        /// <returns></returns>
        public bool QccupyXwjChl(CailBox box, int chlID, bool bOccupy)
        {
            // 1、获取通道对象，并判断是否发送
            CaliChannel chlTemp = _caliCommunicateThread.GetCailChannel(box, chlID);
            // Short-circuits on the cached flag. When it already equals the requested state, the
            // method returns true without sending anything, even if the device itself was changed
            // elsewhere.
            if (chlTemp.IsOccupy == bOccupy)
                return true;
            else
            {
                // 2、发送占用与释放通道
                byte occupy = (byte)(bOccupy ? 0x01 : 0x02);
                // The occupy command takes a map from box index to channel bitmask. Only this
                // box's entry is filled in, so other boxes are not touched.
                Dictionary<int, byte> chlOccupy = new Dictionary<int, byte>();
                // Sets bit (chlID - 1), so each of channels 1 to 8 owns one bit of the byte. For
                // example, channel 1 gives 0x01, channel 3 gives 1 << 2 = 0x04, and channel 8
                // gives 0x80.
                chlOccupy[box.XwjIndex] = (byte)(1 << (chlID - 1));
                // A reply other than Yes returns false before the cache is touched, so the cached
                // flag still shows the old state.
                if (_caliCommunicateThread.ZWJOccupy(box, occupy, chlOccupy) != CailEnum.Reply.Yes)
                    return false;
                else
                {
                    // The cache is updated only after the device acknowledged the command, which
                    // keeps the short-circuit check above consistent with what was actually sent.
                    chlTemp.IsOccupy = bOccupy;
                    return true;
                }
            }
        }
        /// <summary>
        /// 占用与开发该巡检仪所有通道
        /// </summary>
        /// <param name="box"></param>
        /// <param name="bOccupy"></param>
        /// <returns></returns>
        public bool QccupyAllXwjChl(CailBox box, bool bOccupy)
        {
            // 1、发送占用与释放（0x01：占用  0x02：开放）
            byte occupy = (byte)(bOccupy ? 0x01 : 0x02);
            Dictionary<int, byte> chlOccupy = new Dictionary<int, byte>();
            // All eight bits are set, so a single command covers channels 1 through 8 of this box,
            // the same channels the single-channel mask can address.
            chlOccupy[box.XwjIndex] = (byte)(0xFF);
            // On failure, none of the cached channel flags change, even though part of the box
            // might have acted on the command.
            if (_caliCommunicateThread.ZWJOccupy(box, occupy, chlOccupy) != CailEnum.Reply.Yes)
                return false;

            // 2、将其所有通道状态设置为占用  
            for (int i = 0; i < 8; i++)
            {
                // Mirrors the 0xFF mask by updating the cached flag for channel IDs 1 through 8.
                // Channel IDs are 1-based here, as in the single-channel method.
                _caliCommunicateThread.GetCailChannel(box, i + 1).IsOccupy = bOccupy;
            }
            return true;
        }
        #endregion

        #region 连接信息获取
        /// <summary>
        /// 获取单台连接情况 
        /// </summary>
        /// <param name="box"></param>
        public bool GetConnect(CailBox box)
        {
            // Only the reply code reaches the caller. Whatever the connection query reads is not
            // returned through this method.
            return _caliCommunicateThread.GetXWJConnect(box) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 基础信息
        /// <summary>
        /// 获取基础信息  502
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxBaseInfo(CailBox box)
        {
            // Reports only whether the base-info request was answered with Yes. No data is
            // returned from here.
            return _caliCommunicateThread.GetBaseInfo(box) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 温度板温度AD值
        /// <summary>
        /// 485温度板温度非线性参数(温度AD 直线参数)
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetAuxTempOffset(CailBox box)
        {
            // Uses the shared temperature/pressure reader with the Temp selector, so this call
            // reads the temperature-board parameters only.
            return _caliCommunicateThread.GetAuxTempOffsetOrPresure(box, CailEnum.GetOrSetPresureOrTemp.Temp) == CailEnum.Reply.Yes;

        }
        #endregion

        #region 设置485温度板偏差值
        /// <summary>
        /// 设置485温度板偏差值
        /// </summary>
        /// <param name="box"></param> 
        /// <param name="offsetValue">偏差值</param>
        /// <returns></returns>
        public bool SetAuxTempOffset(CailBox box, Int16[] arrayChnlOffset)
        {
            // Exactly eight offsets must be supplied. Any other length, including an empty array,
            // returns false without sending anything, and a null array throws when Length is read.
            if (arrayChnlOffset.Length != 8)
                return false;
            // This write is not followed by GetCheckOperaResult, so true means the set command
            // itself was answered with Yes.
            return _caliCommunicateThread.SetAuxTempOffset(box, arrayChnlOffset) == CailEnum.Reply.Yes;

        }
        #endregion

        #region 巡检仪特征符
        /// <summary>
        /// 巡检仪特征符
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxPeculiarFunction(CailBox box)
        {
            // Single request. The bool reflects only the reply code.
            return _caliCommunicateThread.GetPeculiarFunction(box) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 固件信息
        /// <summary>
        /// 固件信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxFixInfo(CailBox box, CailEnum.eGetFixInfo InfoType)
        {
            // InfoType is passed through unchanged to choose which firmware information the thread
            // requests.
            return _caliCommunicateThread.GetFixInfo(box, InfoType) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 控制板供电
        /// <summary>
        /// 控制板供电
        /// </summary>
        /// <param name="box"></param>
        /// <param name="LayerID"></param>
        /// <param name="plantPos"></param>
        /// <param name="bPower"></param>
        /// <returns></returns>
        public bool SetCtrlPower(CailBox box, Byte LayerID, Byte plantPos, bool bPower)
        {
            // Passes the layer, position and power flag to the thread's GetCtrlPower call. Success
            // means that call replied Yes.
            return _caliCommunicateThread.GetCtrlPower(box, LayerID, plantPos, bPower) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 读取基础信息
        #region 获取当前量程电压基础信息
        /// <summary>
        /// 获取当前量程电压基础信息
        /// </summary> 
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxVoltBaseInfo(CailBox box, byte iRangeIndex)
        {
            // iRangeIndex selects the voltage range whose base information is requested. It is
            // passed unchanged.
            return _caliCommunicateThread.GetVoltBaseInfo(box, iRangeIndex) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 获取当前量程充电电流基础信息
        /// <summary>
        /// 充电量程电流基础信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxChgCurrBaseInfo(CailBox box, byte iRangeIndex)
        {
            // Same pattern as the voltage query, applied to the charge-current range selected by
            // iRangeIndex.
            return _caliCommunicateThread.GetChgCurrBaseInfo(box, iRangeIndex) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 获取当前量程放电电流基础信息
        /// <summary>
        /// 获取当前量程放电电流基础信息
        /// </summary> 
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxDisChgCurrBaseInfo(CailBox box, byte iRangeIndex)
        {
            // Same pattern, applied to the discharge-current range.
            return _caliCommunicateThread.GetDisChgCurrBaseInfo(box, iRangeIndex) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 获取当前通道OU基础分段信息
        /// <summary>
        /// 获取当前通道分段信息
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="type">1电压下发，2电压回读，3电流下发，4电流回读</param>
        /// <returns></returns>
        public bool GetBoxCaliSegment(CailBox box, int chlID, CailEnum.StepADType type, byte iRangeIndex)
        {
            // Channel, segment type and range index are forwarded together. The reply alone
            // decides the result.
            return _caliCommunicateThread.GetCaliSegment(box, chlID, type, iRangeIndex) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 获取当前量程标准电阻阻值信息
        /// <summary>
        ///  获取当前量程标准电阻阻值信息 
        /// </summary>
        /// <param name="box"></param>
        /// <param name="iRangeIndex"></param>
        /// <returns></returns>
        public bool GetBoxResisValue(CailBox box, byte iRangeIndex)
        {
            // Reads the standard-resistor value for one range index. The matching setter is
            // SetBoxResisValue.
            return _caliCommunicateThread.GetResisValue(box, iRangeIndex) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 获取NTC热敏电阻表信息
        /// <summary>
        ///  获取NTC热敏电阻表信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxTemperatureValue(CailBox box)
        {
            // Parameterless read of the thermistor table information. Success is a Yes reply.
            return _caliCommunicateThread.GetTemperatureValue(box) == CailEnum.Reply.Yes;
        }


        /// <summary>
        /// 获取NTC热敏电阻表信息
        /// </summary>
        /// <param name="box"></param>
        /// <param name="PackageNo">传感器编号</param>
        /// <param name="SensorType">NTC TPU</param>  NTC 88107  TIN   56818  TPU   6675666
        /// <param name="MaxTemprature">表最高温度</param>
        /// <param name="MinTemprature">表最低温度</param>
        /// <param name="TempratuACKace">两点阻值温度间隔:>10时使用10℃间隔,否则使用间隔1℃</param>
        /// <returns></returns>
        public bool SetBoxTresistorTable(CailBox box, byte PackageNo, byte SensorType, short MaxTemprature, short MinTemprature, byte TempratuACKace)
        {
            // Two-phase write: the table parameters are sent first, then the box-level operation
            // result is queried. Either reply other than Yes makes the method return false.
            if (_caliCommunicateThread.SetTresistorTable(box, PackageNo, SensorType, MaxTemprature, MinTemprature, TempratuACKace) != CailEnum.Reply.Yes)
                return false;
            return _caliCommunicateThread.GetCheckOperaResult(box) == CailEnum.Reply.Yes;
        }


        /// <summary>
        /// 上传多阻值新表
        /// </summary>
        /// <param name="box"></param>
        /// <param name="PackageNo"></param>传感器编号
        /// <param name="ResType">阻值</param>
        /// <param name="Data">"从高温到低温每1度"的阻值表 4个字节表示，最多30个字节，不足0补充</param>
        /// <returns></returns>
        public bool SetBoxTresistorTable(CailBox box, byte PackageNo, byte SensorType, short Res, int[] Data)
        {
            // Overload that uploads an explicit resistance table in Data. It uses the same
            // write-then-confirm sequence as the parameter-based overload.
            if (_caliCommunicateThread.SetTresistorTable(box, PackageNo, SensorType, Res, Data) != CailEnum.Reply.Yes)
                return false;
            return _caliCommunicateThread.GetCheckOperaResult(box) == CailEnum.Reply.Yes;

        }

        #endregion
        #endregion

        #region 设置标准电阻的阻值
        /// <summary>
        /// 设置标准电阻的阻值
        /// </summary>
        /// <param name="iRangeIndex">阻值档位</param>
        /// <param name="dImpedance">对应阻值</param>
        /// <returns></returns>
        public bool SetBoxResisValue(CailBox box, byte iRangeIndex, double dImpedance)
        {
            // Unlike the table writes, this sends only the set command and does not query the
            // operation result afterwards.
            return _caliCommunicateThread.SetResisValue(box, iRangeIndex, dImpedance) == CailEnum.Reply.Yes;
        }

        #endregion

        #region 回读当前通道的K值跟B值
        /// <summary>
        /// 获取当前通道KB值
        /// </summary> 
        public bool GetBoxCaliDatKBa(CailBox box, int chlID, CailEnum.StepADType stCaliType, byte CaliSegmentIndex, byte rangeIndex)
        {
            // Segment index and range index pick which stored K/B pair is read for the channel and
            // calibration type.
            return _caliCommunicateThread.GetCaliDataKB(box, chlID, stCaliType, CaliSegmentIndex, rangeIndex) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 通道开始校准操作
        /// <summary>
        /// 通道开始校准操作
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <returns></returns>
        public bool ChlStartCali(CailBox box, int chlID)
        {
            // 1、获取通道对象，并判断是否发送
            CaliChannel chlTemp = _caliCommunicateThread.GetCailChannel(box, chlID);
            // If the cache already marks calibration as started, the method returns true and sends
            // no begin command.
            if (chlTemp.IsStartCali)
                return true;
            else if (_caliCommunicateThread.SetBeginCali(box, chlID) != CailEnum.Reply.Yes)
            {// 先结束再开启校准  处理校准打开的工装后，软件重启后再去校验校准状态会有问题，回复超时错误；
                // Recovery path when the first begin is refused: end calibration, then begin
                // again. If either step is refused, the method returns false and the cached flag
                // stays false.
                if (_caliCommunicateThread.SetEndCali(box, chlID) != CailEnum.Reply.Yes)
                    return false;
                else if (_caliCommunicateThread.SetBeginCali(box, chlID) != CailEnum.Reply.Yes)
                    return false;
                // Reached only when the second begin replied Yes, so the cache records a start the
                // device confirmed.
                chlTemp.IsStartCali = true;
                return true;
            }
            else
            {
                // 2、发送校准开始操作
                // 3、修改通道对象
                chlTemp.IsStartCali = true;
                // The first begin succeeded, so only the cache needs updating.
                return true;
            }
        }
        #endregion

        #region 通道结束校准操作
        /// <summary>
        /// 通道结束校准操作
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <returns></returns>
        public bool ChlEndCali(CailBox box, int chlID)
        {
            // 1、获取通道对象，并判断是否发送
            CaliChannel chlTemp = _caliCommunicateThread.GetCailChannel(box, chlID);
            // Mirror of ChlStartCali: if the cache says calibration was never started, the method
            // returns true and sends nothing.
            if (!chlTemp.IsStartCali)
                return true;
            else
            {
                // 2、发送校准开始操作
                if (_caliCommunicateThread.SetEndCali(box, chlID) != CailEnum.Reply.Yes)
                    return false;

                // 3、修改通道对象
                chlTemp.IsStartCali = false;
                // The flag is cleared only after the end command replied Yes. On failure the
                // channel still counts as calibrating.
                return true;
            }
        }

        /// <summary>
        /// 通道结束校准操作
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <returns></returns>
        public bool ToolChlEndCali(CailBox box, int chlID)
        {
            // 1、获取通道对象，并判断是否发送
            CaliChannel chlTemp = _caliCommunicateThread.GetCailChannel(box, chlID);
            // 2、发送校准开始操作
            if (_caliCommunicateThread.SetEndCali(box, chlID) != CailEnum.Reply.Yes)
                return false;
            // 3、修改通道对象
            chlTemp.IsStartCali = false;
            // Unlike ChlEndCali, this always sends the end command whatever the cached flag says.
            // That lets it end calibration on a channel the cache believes is idle.
            return true;

        }
        #endregion

        #region 通道断路操作
        /// <summary>
        /// 通道断路操作
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <returns></returns>
        public bool ChlShut(CailBox box, int chlID)
        {
            // Sends the open-circuit command only. The cached occupy and calibration flags on the
            // channel are not updated.
            return _caliCommunicateThread.SetChannelShut(box, chlID) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 工具通道模式
        /// <summary>
        /// 工具通道模式
        /// </summary> 
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="calmode">模式</param>
        /// <param name="nRangeIndex">量程</param>
        /// <returns></returns>
        private bool SetToolCaliModel(CailBox box, int chlID, byte calmode, byte nRangeIndex)
        {
            // Sets the tool mode for a channel, then queries that channel's operation result. Both
            // must reply Yes.
            if (_caliCommunicateThread.SetToolMode(box, chlID, calmode, nRangeIndex) != CailEnum.Reply.Yes)
                return false;
            return _caliCommunicateThread.GetCheckOperaResult(box, chlID) == CailEnum.Reply.Yes;
        }

        /// <summary>
        /// 工具通道模式
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="nRangIndex"></param>
        /// <param name="eCaliMode"></param>
        public bool SetToolCaliModelByCaliType(CailBox box, int chlID, byte nRangeIndex, byte caliType)
        {
            // genMode is filled by GetTypeFromMode. Its initial value is never sent, because
            // failure throws before SetToolCaliModel runs.
            byte genMode = 0;
            // Maps the calibration type and range index to the tool's mode byte for this box.
            if (!Calculate.BoxCalc.GetTypeFromMode(box, caliType, nRangeIndex, ref genMode))
            {
                // An unsupported combination raises an exception instead of returning false, so
                // callers must handle both outcomes. The message ends with the rejected caliType.
                throw new Exception(Common.Resource.Resource.SetTypesNotSupportedByToolingCalibrationMode + "：" + caliType);
            }
            // Uses the translated genMode, not caliType, together with the original range index.
            if (!SetToolCaliModel(box, chlID, genMode, nRangeIndex))
                return false;
            // The selected calibration type is recorded on the box only after the device confirmed
            // the mode. A failed switch leaves the previous value in place.
            box.SwitchTool_caliType = caliType;
            return true;
        }
        #endregion

        #region 工具设置工装输出电压
        /// <summary>
        /// 工具设置工装输出电压
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="Voltage"></param>
        /// <param name="PwrSrcType"></param>
        /// <returns></returns>
        public bool SetToolOutputVolt(CailBox box, int chlID, double Voltage, byte PwrSrcType)
        {
            // Voltage and power-source type go out in one command, followed by a channel-level
            // result check.
            if (_caliCommunicateThread.SetToolOutPutVoltage(box, chlID, Voltage, PwrSrcType) != CailEnum.Reply.Yes)
                return false;
            return _caliCommunicateThread.GetCheckOperaResult(box, chlID) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 设置校准分段数量
        /// <summary>
        /// 设置校准分段数量
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="stCaliType"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="CaliSegmenID"></param>
        public bool SetCaliSegmen(CailBox box, int chlID, CailEnum.StepADType stCaliType, byte CaliSegmentID, byte CurRangeIndex, byte VolRangeIndex, out string strErr)
        {
            // strErr stays empty on success. On failure it holds a resource message plus ":" and
            // the Reply member name, for example ":No".
            strErr = "";
            CailEnum.Reply reply = _caliCommunicateThread.SetCaliSegmen(box, chlID, stCaliType, CaliSegmentID, CurRangeIndex, VolRangeIndex);

            if (reply != CailEnum.Reply.Yes)
            {
                strErr = Common.Resource.Resource.SetCurrentRangeScaleChlCaliSegmentNumber + ":" + reply.ToString();
                return false;
            }
            // Runs only after the set command replied Yes. This is the confirmation phase of the
            // write.
            reply = _caliCommunicateThread.GetCheckOperaResult(box, chlID);
            if (reply != CailEnum.Reply.Yes)
            {
                strErr = Common.Resource.Resource.QuerySettingOperationResult + ":" + reply.ToString();
                return false;
            }
            return true;
        }
        #endregion

        #region 设置初始量程下标称刻度数据
        /// <summary>
        /// 设置初始量程下标称刻度数据
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="stCaliType"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="segIndex"></param>
        /// <param name="isCurrentInfo"></param>
        public bool SetInitRangeChlCaliData(CailBox box, int chlID, CailEnum.StepADType stCaliType, byte segIndex, byte nRangeIndex, bool isCurrentInfo, out string strErr)
        {
            // 先下发标称值（1,0）
            Calculate.KBValue kbvalue = new Calculate.KBValue();
            // Both the AD and DA K fields get the box's standard K value. All other KBValue fields
            // keep whatever a new KBValue holds.
            kbvalue.lAD_K = Calculate.BoxKBCalc.GetStandardKValue(box);
            kbvalue.lDA_K = Calculate.BoxKBCalc.GetStandardKValue(box);
            strErr = "";
            CailEnum.Reply reply = CailEnum.Reply.No;
            // A single write is made, with the same true flag that SetCurrRangeChlCaliData uses
            // for its AD write, and the caller's type cast to a byte.
            reply = _caliCommunicateThread.SetCaliData(box, chlID, kbvalue, true, segIndex, (byte)stCaliType, isCurrentInfo, nRangeIndex);
            if (reply != CailEnum.Reply.Yes)
            {
                strErr = Common.Resource.Resource.SetSetCaliData + ":" + reply.ToString();
                return false;
            }
            // The write counts only after the channel's operation result also replies Yes. A
            // failure here fills strErr with the query message instead of the write message.
            reply = _caliCommunicateThread.GetCheckOperaResult(box, chlID);
            if (reply != CailEnum.Reply.Yes)
            {
                strErr = Common.Resource.Resource.QuerySettingOperationResult + ":" + reply.ToString();

                return false;
            }
            return true;
        }
        #endregion

        #region 设置非初始量程下标定后刻度数据
        /// <summary>
        /// 设置非初始量程下标定后刻度数据
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="kbTemp"></param>
        /// <param name="caliTypeAD"></param>
        /// <param name="caliTypeDA"></param>
        /// <param name="segIndex"></param>
        /// <param name="isCurrentInfo"></param>
        public bool SetCurrRangeChlCaliData(CailBox box, int chlID, byte nRangeIndex, byte segIndex, Calculate.KBValue kbTemp, byte caliTypeAD, byte caliTypeDA, bool isCurrentInfo, out string strErr)
        {
            // strErr is cleared first, so it is empty whenever true is returned.
            strErr = "";
            CailEnum.Reply reply = CailEnum.Reply.No;
            // 1、下发顺序：先AD 再DA
            reply = _caliCommunicateThread.SetCaliData(box, chlID, kbTemp, true, segIndex, caliTypeAD, isCurrentInfo, nRangeIndex);
            // An AD failure stops the method before any DA data is sent. The "_AD" tag in strErr
            // tells which half failed.
            if (reply != CailEnum.Reply.Yes)
            {
                // 2、查询操作结果  为何不在_caliCommunicateThread.SetCaliData中调用GetCheckOperaResult函数查询操作结果，结构太复杂，直接这里处理
                strErr = Common.Resource.Resource.SetSetCaliData + "_AD:" + reply.ToString();
                return false;
            }
            // AD must be confirmed by the result query before DA starts. This enforces the
            // AD-then-DA order.
            reply = _caliCommunicateThread.GetCheckOperaResult(box, chlID);
            if (reply != CailEnum.Reply.Yes)
            {
                strErr = Common.Resource.Resource.QuerySettingOperationResult + "_AD:" + reply.ToString();
                return false;
            }

            // 3、AD完后才下发DA
            reply = _caliCommunicateThread.SetCaliData(box, chlID, kbTemp, false, segIndex, caliTypeDA, isCurrentInfo, nRangeIndex);
            if (reply != CailEnum.Reply.Yes)
            {
                strErr = Common.Resource.Resource.SetSetCaliData + "_DA:" + reply.ToString();
                return false;
            }
            // A failure at this point leaves the AD half already applied on the device. Only
            // strErr's "_DA" tag records that.
            reply = _caliCommunicateThread.GetCheckOperaResult(box, chlID);
            if (reply != CailEnum.Reply.Yes)
            {
                strErr = Common.Resource.Resource.QuerySettingOperationResult + "_DA:" + reply.ToString();

                return false;
            }
            return true;
        }
        #endregion

        #region 发送充电恒流指令
        /// <summary>
        /// 发送充电恒流指令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="value"></param>
        /// <param name="pwrSrcType"></param>
        public bool SetCCInstruction(CailBox box, int chlID, byte nRangeIndex, uint SetValue)
        {
            // SetValue is passed through as a raw unsigned value with the range index. No
            // operation-result query follows.
            return _caliCommunicateThread.SetStepCC(box, chlID, nRangeIndex, SetValue) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 发送放电恒流指令
        /// <summary> 
        /// 发送放电恒流指令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="value"></param>
        /// <param name="pwrSrcType"></param>
        /// <returns></returns>
        public bool SetDCInstruction(CailBox box, int chlID, byte CurRangeType, uint SetValue)
        {
            // Discharge counterpart of the charge command. It also sends one command and does not
            // confirm it.
            return _caliCommunicateThread.SetStepDC(box, chlID, CurRangeType, SetValue) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 发送充电恒压指令
        /// <summary>
        ///  发送充电恒压指令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="value"></param>
        /// <param name="pwrSrcType"></param>
        /// <returns></returns>
        public bool SetCVInstruction(CailBox box, int chlID, byte nRangeIndex, uint SetValue)
        {
            // Constant-voltage charge command with the same single-send pattern.
            return _caliCommunicateThread.SetStepCV(box, chlID, nRangeIndex, SetValue) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 发送放电恒压指令
        /// <summary>
        /// 发送放电恒压指令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="value"></param>
        /// <param name="pwrSrcType"></param>
        /// <returns></returns>
        public bool SetDVInstruction(CailBox box, int chlID, byte CurRangeIndex, uint SetValue)
        {
            // Constant-voltage discharge command. The current range index is passed alongside the
            // set value.
            return _caliCommunicateThread.SetStepDV(box, chlID, CurRangeIndex, SetValue) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 写校准基础信息
        /// <summary>
        /// 写校准基础信息
        /// </summary>
        /// <param name="box"></param>
        public bool SetCaliInfo(CailBox box, DateTime timeNow)
        {
            // Overwrites any previous operator name on the box with a fixed string before sending.
            box.CaliPerson = "admin";
            // The year keeps only its last two digits (Year % 100), so the time fits six bytes in
            // the order year, month, day, hour, minute, second. CaliTime must already hold at
            // least six elements.
            box.CaliTime[0] = (byte)(timeNow.Year % 100);
            box.CaliTime[1] = (byte)(timeNow.Month);
            box.CaliTime[2] = (byte)(timeNow.Day);
            box.CaliTime[3] = (byte)(timeNow.Hour);
            box.CaliTime[4] = (byte)(timeNow.Minute);
            box.CaliTime[5] = (byte)(timeNow.Second);
            // Sends the time, calibration software version, tool software version (cast to UInt32)
            // and operator name stored on the box.
            if (_caliCommunicateThread.SetCaliBaseInfo(box, box.CaliTime, box.CaliSoftVer, (UInt32)(box.ToolSoftVer), box.CaliPerson) != CailEnum.Reply.Yes)
                return false;
            // The box-level result query confirms the write. The box fields stay changed even when
            // it fails.
            if (_caliCommunicateThread.GetCheckOperaResult(box) != CailEnum.Reply.Yes)
                return false;
            return true;
        }
        #endregion

        #region 读校准基础信息
        /// <summary>
        /// 读校准基础信息
        /// </summary>
        /// <param name="box"></param>
        public bool GetCaliInfo(CailBox box)
        {
            // Read-only counterpart of SetCaliInfo. It returns only the reply status.
            return _caliCommunicateThread.GetCaliBaseInfo(box) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 设置CC、DC最大最小值

        /// <summary>
        /// TPU使用电量模式计算外特性方法，CC、DC使用不同判据  故设置使用不同命令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="iRangeIndex"></param>
        /// <param name="setOrNot"></param>
        /// <returns></returns>
        public bool SetCCMaxMinLimit(CailBox box, double maxVal, double minVal, byte iRangeIndex, byte setOrNot)
        {
            // Writes only the charge-current limits. In the thread call, setOrNot comes before
            // iRangeIndex, which is the reverse of this method's parameter order.
            if (_caliCommunicateThread.SetChgCurrMaxMinLimit(box, maxVal, minVal, setOrNot, iRangeIndex) != CailEnum.Reply.Yes)
                return false;
            if (_caliCommunicateThread.GetCheckOperaResult(box) != CailEnum.Reply.Yes)
                return false;
            return true;

        }
        /// <summary>
        /// TPU使用电量模式计算外特性方法，CC、DC使用不同判据  故设置使用不同命令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="iRangeIndex"></param>
        /// <param name="setOrNot"></param>
        /// <returns></returns>
        public bool SetCCDCMaxMinLimit(CailBox box, double maxVal, double minVal, byte iRangeIndex, byte setOrNot)
        {
            // Charge limits are always written and confirmed first. Failing here skips the
            // discharge write entirely.
            if (_caliCommunicateThread.SetChgCurrMaxMinLimit(box, maxVal, minVal, setOrNot, iRangeIndex) != CailEnum.Reply.Yes)
                return false;
            if (_caliCommunicateThread.GetCheckOperaResult(box) != CailEnum.Reply.Yes)
                return false;
            //由于多功能表不支持放电和充电电流不同档位，判0错误用充电电流量程判据，故不支持放电电流判断
            if (box.boxType != CailEnum.BoxType.MSA && !box.ReducedXwjDateContent)
            {
                // Discharge limits reuse the same max, min and range values. They are sent only
                // for boxes that are not MSA type and do not have ReducedXwjDateContent set.
                if (_caliCommunicateThread.SetDisChgCurrMaxMinLimit(box, maxVal, minVal, setOrNot, iRangeIndex) != CailEnum.Reply.Yes)
                    return false;
                if (_caliCommunicateThread.GetCheckOperaResult(box) != CailEnum.Reply.Yes)
                    return false;
            }
            // For MSA or reduced-content boxes, success means that only the charge limits were
            // applied.
            return true;

        }
        #endregion

        #region 设置电压最大最小值
        /// <summary>
        /// 设置电压最大最小值
        /// </summary>
        /// <param name="box"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="iRangeIndex"></param>
        /// <param name="setOrNot"></param>
        /// <returns></returns>
        public bool SetVolMaxMinLimit(CailBox box, double maxVal, double minVal, byte iRangeIndex, byte setOrNot)
        {
            // Voltage-limit version of the same write-then-confirm sequence.
            if (_caliCommunicateThread.SetVoltMaxMinLimit(box, maxVal, minVal, setOrNot, iRangeIndex) != CailEnum.Reply.Yes)
                return false;
            if (_caliCommunicateThread.GetCheckOperaResult(box) != CailEnum.Reply.Yes)
                return false;
            return true;

        }
        #endregion

        #region 多功能表与工装准备配置设置
        /// <summary>
        /// 多功能表巡检仪准备配置信息   发送3004指令后紧接着发送3006指令
        /// </summary> 
        /// <returns></returns> 
        public bool GetConfigMultimeterXWJInfo(CailBox box, byte btSampleRate = 0, Byte btCVDSupport = 0, Byte btLogicChlNum = 0, Byte btLogicStart = 0, Byte btDesignChlNum = 0)
        {
            // Mode 0 selects the query form of the multimeter configuration command. No result
            // check follows.
            return _caliCommunicateThread.SetMultimeterDevConfig(box, 0, btSampleRate, btCVDSupport, btLogicChlNum, btLogicStart, btDesignChlNum) == CailEnum.Reply.Yes;
        }

        /// <summary>
        /// 发送多功能表巡检仪准备配置命令，先发送指令3003紧接着发送指令3005
        /// </summary>
        /// <param name="box"></param>
        /// <param name="btSampleRate"></param>
        /// <returns></returns>
        public bool SetConfigMultimeterXWJInfo(CailBox box, byte btSampleRate = 0, Byte btCVDSupport = 0, Byte btLogicChlNum = 0, Byte btLogicStart = 0, Byte btDesignChlNum = 0)
        {

            // Mode 1 sends the configuration, then confirms it with the box-level operation
            // result. The default zero arguments are sent as given.
            if (_caliCommunicateThread.SetMultimeterDevConfig(box, 1, btSampleRate, btCVDSupport, btLogicChlNum, btLogicStart, btDesignChlNum) != CailEnum.Reply.Yes)
                return false;
            return _caliCommunicateThread.GetCheckOperaResult(box) == CailEnum.Reply.Yes;
        }
        #endregion


        #region 巡检仪当前通道采样
        /// <summary>
        /// 当前通道采样
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public bool GetChlSample(CailBox box, int chlID, out CailMessage cailMsg)
        {
            // cailMsg is filled by the thread call. It is assigned even when false is returned.
            return _caliCommunicateThread.GetSampleInfo(box, chlID, out cailMsg) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 辅助通道电压电流数据采样
        // 自动校准仅发送一次命令，电压电流均获取
        public bool GetAuxChlSample_AutoCali(CailBox box, int chlID, out CailMessage cailMsg)
        {
            // Passes a fixed selector value of 3 in one request and returns the combined reply.
            return _caliCommunicateThread.GetVoltCurr(box, chlID, 3, out cailMsg) == CailEnum.Reply.Yes;
        }

        // 采样测试项只获取一个值即可：3035只返回电流
        public bool GetAuxChlSample_Precision(CailBox box, int chlID, out CailMessage cailMsg)
        {
            // Uses a separate auxiliary-channel command that returns a single value.
            return _caliCommunicateThread.GetAucChannelValue(box, chlID, out cailMsg) == CailEnum.Reply.Yes;
        }

        #endregion

        #region 针对DCA多功能表
        public bool GetMeterValue(CailBox ToolBox, out CailMessage cailMsg)
        {
            // Reads the meter on the tool box passed in. The caller must pass the tool's box, not
            // the one under calibration.
            return _caliCommunicateThread.GetMeterValue(ToolBox, out cailMsg) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 提交箱柜单批次
        /// <summary>
        /// 提交箱柜单批次
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="stCaliType"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="CaliSegmenID"></param>
        public bool SetBoxCartonNo(CailBox box, int byCartonID)
        {
            // Carton number write followed by a box-level result query. Both must reply Yes.
            if (_caliCommunicateThread.SetCartonNo(box, byCartonID) != CailEnum.Reply.Yes)
                return false;
            return _caliCommunicateThread.GetCheckOperaResult(box) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 校准/查询操作结果状态
        /// <summary>
        /// 校准/查询操作结果状态
        /// </summary>
        /// <param name="box"></param>
        public bool GetBoxCheckOperaResult(CailBox box)
        {
            // Exposes the result query by itself for callers that sent a write without confirming
            // it, such as SetInitEEPROM.
            return _caliCommunicateThread.GetCheckOperaResult(box) == CailEnum.Reply.Yes;
        }
        #endregion

        #region EEPROM初始化
        /// <summary>
        /// 巡检仪EEPROM初始化
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool SetInitEEPROM(CailBox box)
        {
            // Sends the EEPROM initialisation without a follow-up result query.
            return _caliCommunicateThread.SetXWJInitEEPROM(box) == CailEnum.Reply.Yes;
        }
        #endregion

        #region 设置有效量程
        /// <summary>
        /// 设置有效量程
        /// </summary>
        /// <param name="box"></param>
        /// <param name="VolRangeNum"></param>
        /// <param name="CurRangeNum"></param>
        /// <returns></returns>
        public bool SetBoxValidRangeNum(CailBox box, byte VolRangeNum, byte CurRangeNum)
        {
            // Sets the voltage and current range counts together in one write, then confirms it.
            if (_caliCommunicateThread.SetValidRangeNum(box, VolRangeNum, CurRangeNum) != CailEnum.Reply.Yes)
                return false;
            if (_caliCommunicateThread.GetCheckOperaResult(box) != CailEnum.Reply.Yes)
                return false;
            return true;
        }
        #endregion

        #region 设置巡检仪辅助通道温度类型
        /// <summary>
        /// 设置巡检仪辅助通道温度类型
        /// </summary>
        /// <param name="box"></param>
        /// <param name="VolRangeNum"></param>
        /// <param name="CurRangeNum"></param>
        /// <returns></returns>
        public bool SetBoxAuxTempType(CailBox box, CailEnum.AuxTempType auxTempType)
        {
            // Writes the auxiliary temperature type, then confirms it with the same box-level
            // result query as the other box settings.
            if (_caliCommunicateThread.SetAuxTempType(box, auxTempType) != CailEnum.Reply.Yes)
                return false;
            if (_caliCommunicateThread.GetCheckOperaResult(box) != CailEnum.Reply.Yes)
                return false;
            return true;
        }
        #endregion
    }
}
