/*
 * Base class for multimeter access. Connect, Stop, Config and the reading-thread body throw unless
 * a subclass overrides them. This class supplies what they share: starting and stopping a single
 * background reading thread, the public field holding the latest reading, and conversion of that
 * reading into a base-unit voltage or current. A current reading is divided by the shunt value
 * taken from the tool box being calibrated. Two helpers pick the first meter voltage range whose
 * value covers a wanted voltage, or the voltage a current produces across a shunt.
 */
using System;
using System.Threading;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Log;
using Common.BramedorCalculation;
using static Common.Unit;
namespace DorveMex.BLL
{
    public class MultimeterImp
    {
        protected CaliSystemConfig _configCali;
        protected CaliFunction _caliFunction;
        protected ITipLog _logInfo;
        /// <summary>
        /// 万用表采样的线程
        /// </summary>
        protected Thread _threadGetMultValue;
        /// <summary>
        /// 万用表采样的真值
        /// </summary>
        public double _dActualMultValue;
        /// <summary>
        /// 构造
        /// </summary>
        public MultimeterImp(CaliSystemConfig configCali, CaliFunction caliFunction, ITipLog logInfo)
        {
            _configCali = configCali;
            _caliFunction = caliFunction;
            _logInfo = logInfo;
        }

        /// <summary>
        /// 连接万用表
        /// </summary>
        /// <param name="multiBox">万用表箱</param>
        public virtual bool Connect(CailBox multiBox)
        {
            throw new Exception("No implementation!");
        }

        /// <summary>
        /// 停止万用表
        /// </summary>
        public virtual void Stop()
        {
            throw new Exception("No implementation!");
        }


        /// <summary>
        /// 开始测量
        /// </summary>
        public virtual void StartMeasurement()
        {
            // The reading is cleared before the thread starts, so GetMultValues returns 0 until a
            // new value is stored.
            _dActualMultValue = 0;
            // Only one reading thread runs; calling this again while it is alive only clears the
            // reading.
            if (_threadGetMultValue == null || !_threadGetMultValue.IsAlive)
            {
                _threadGetMultValue = new Thread(GetMultValueThread);
                _threadGetMultValue.IsBackground = true;
                _threadGetMultValue.Start();
            }
        }
        /// <summary>
        /// 测量万用表的值
        /// </summary>
        protected virtual void GetMultValueThread()
        {
            throw new Exception("No implementation!");
        }
        /// <summary>
        /// 停止测量
        /// </summary>
        public virtual void StopMeasurement()
        {
            if (_threadGetMultValue != null && _threadGetMultValue.IsAlive)
            {
                // The field is nulled after the abort, so the next StartMeasurement creates a new
                // thread.
                _threadGetMultValue?.Abort();
                _threadGetMultValue = null;
            }
            _dActualMultValue = 0;
        }

        /// <summary>
        /// 获取万用表测量的值
        /// </summary>
        /// <param name="toolBox"></param>
        /// <param name="multiBox"></param>
        /// <param name="nToolRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <returns></returns>
        public double GetMultValues(CailBox toolBox, CailBox multiBox, int nToolRangeIndex, byte byCaliType)
        {
            // The field is read once, so the checks and the conversion below use the same value
            // even if the thread writes a new one meanwhile.
            double dMultValue = _dActualMultValue;
            // A value of 0 means no reading and is returned without conversion, so a true zero
            // reading also comes back as 0.
            if (dMultValue == 0) return 0;
            //电压不处理
            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.k)
                return SystemUnit.ToBaseValue(dMultValue, UnitIndex.BOX_VOLT_RANGE);
            //万用表单位统一转成A
            //T9 ggd mini T8 测试柜箱用mA DA用A
            double dToolSplitFlow = GetSplitFlow(toolBox,multiBox,nToolRangeIndex);
            // The reading is divided by the shunt value in display units and then converted from A
            // to the base unit. For example, a reading of 0.05 with a shunt of 0.1 gives 0.5 A
            // before conversion.
            return SystemUnit.ToBaseValue(dMultValue / SystemUnit.ToDisplayValue(dToolSplitFlow, UnitIndex.BOX_SPLIT_FLOW), UnitIndex.A);

        }

        /// <summary>
        /// 配置万用表
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        /// <param name="multiBox"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <param name="nToolRangeIndex"></param>
        public virtual void Config(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, byte byCaliType, int nToolRangeIndex)
        {
            throw new Exception("No implementation!");
        }

        protected double GetSplitFlow(CailBox toolBox, CailBox multiBox,int nToolRangeIndex) 
        {
            // The returned value always comes from the tool box: the per-range shunt of a
            // multi-range tool, or else the tool's single SplitFlow.
            double dSplitFlow = multiBox.SplitFlow;
            //如果待校的是多量程,则把量程的分流传入万用表
            if (BoxCalc.IsMultRangeTool(toolBox))
            {
                dSplitFlow = BoxCalc.GetSplitFlowMr(toolBox, nToolRangeIndex);
            }
            else
            {
                dSplitFlow = toolBox.SplitFlow;
            }
            return dSplitFlow;
        }

        /// <summary>
        /// 获取匹配的量程电压
        /// </summary>
        /// <param name="nVoltRangeValue"></param>
        /// <returns></returns>
        protected CailEnum.MeterVolRange GetAppropMeterVoltRange(double nVoltRangeValue)
        {
            // This scans defMeterVolRange in list order and takes the first range whose value is
            // at least the wanted display voltage. If none qualifies, range1000uV is returned; for
            // example, a list of 1, 10 and 100 would pick 10 for a wanted 5.
            double dVoltWant = SystemUnit.ToDisplayValue(nVoltRangeValue, UnitIndex.BOX_VOLT_RANGE);
            CailEnum.MeterVolRange MeterVolRangeLast = CailEnum.MeterVolRange.range1000uV;
            foreach (CailEnum.MeterVolRange meterVolRange in CailEnum.defMeterVolRange)
            {
                if (dVoltWant <= CailEnum.GetValue(meterVolRange))
                { MeterVolRangeLast = meterVolRange; break; }
            }
            return MeterVolRangeLast;
        }

        /// <summary>
        /// 获取匹配的量程电压
        /// </summary>
        /// <param name="nCurrRangeValue"></param>
        /// <param name="fSplitFlow"></param>
        /// <returns></returns>
        protected CailEnum.MeterVolRange GetAppropMeterVoltRange( double nCurrRangeValue, double fSplitFlow)
        {
            // The wanted voltage is the current times the shunt, both in display units; for
            // example, 2 × 0.5 = 1 is then matched by the same scan as the voltage overload.
            double myValue = SystemUnit.ToDisplayValue(nCurrRangeValue, UnitIndex.A) * SystemUnit.ToDisplayValue(fSplitFlow, UnitIndex.BOX_SPLIT_FLOW);
            CailEnum.MeterVolRange MeterVolRangeLast = CailEnum.MeterVolRange.range1000uV;
            foreach (CailEnum.MeterVolRange meterVolRange in CailEnum.defMeterVolRange)
            {
                if (myValue <= CailEnum.GetValue(meterVolRange))
                { MeterVolRangeLast = meterVolRange; break; }
            }
            return MeterVolRangeLast;
        }

    }
}
