/*
 * Describes the test results for a tray as serializable contracts. TestResult holds header fields
 * plus int-keyed maps of per-channel temperature arrays and ChannelResult records. Each
 * ChannelResult carries totals for its battery and a list of StepResult records, one per step.
 * Every type carries both [Serializable] and [DataContract], so DataContractSerializer writes only
 * the DataMember properties while serializers that rely on SerializableAttribute can also handle
 * them. DateTime members are not nullable, so times that were never set come through as
 * DateTime.MinValue rather than null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// 通道测试结果
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChannelResult
    {
        /// <summary>
        /// POS 条码
        /// </summary>
        [DataMember]
        public string BatteryCode { get; set; }

        /// <summary>
        /// 充电容量 单位:安时
        /// </summary>
        [DataMember]
        public int ChargeCap { get; set; }

        /// <summary>
        /// 放电容量 单位:安时
        /// </summary>
        [DataMember]
        public int DischargeCap { get; set; }

        /// <summary>
        /// 停止时的容量
        /// </summary>
        [DataMember]
        public int StopCap { get; set; }

        /// <summary>
        /// 起始电压 单位:伏
        /// </summary>
        [DataMember]
        public int StartVol { get; set; }

        /// <summary>
        /// 停止电压 单位:伏
        /// </summary>
        [DataMember]
        public int StopVol { get; set; }

        /// <summary>
        /// 过渡比例 %
        /// </summary>
        [DataMember]
        public decimal ChargeCurrentVolRate { get; set; }
        
        /// <summary>
        /// 充电截止电流
        /// </summary>
        [DataMember]
        public int StopCurrent { get; set; }

        /// <summary>
        /// 直流内阻
        /// </summary>
        [DataMember]
        public decimal Dcir { get; set; }

        /// <summary>
        /// 直流内阻比例
        /// </summary>
        [DataMember]
        public decimal DcirCom { get; set; }

        /// <summary>
        /// SOH工步上一步电压
        /// </summary>
        [DataMember]
        public int V1 { get; set; }

        /// <summary>
        /// SOH工步当前步电压
        /// </summary>
        [DataMember]
        public int V2 { get; set; }

        /// <summary>
        /// 充电能量
        /// </summary>
        [DataMember]
        public int ChargeEnergy { get; set; }

        /// <summary>
        /// 放电能量
        /// </summary>
        [DataMember]
        public int DischargeEnergy { get; set; }

        /// <summary>
        /// CCCV恒流充电时间
        /// </summary>
        [DataMember]
        public int ChargeCurrentTime { get; set; }

        /// <summary>
        /// CCCV恒压充电时间
        /// </summary>
        [DataMember]
        public int ChargeVolTime { get; set; }

        /// <summary>
        /// 充电步骤的总时间
        /// </summary>
        [DataMember]
        public int ChargeTime { get; set; }

        /// <summary>
        /// 放电步骤的总时间
        /// </summary>
        [DataMember]
        public int DischargeTime { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 停止时间
        /// </summary>
        [DataMember]
        public DateTime OverTime { get; set; }

        /// <summary>
        /// 通道测试状态
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// 通道地址
        /// </summary>
        [DataMember]
        public string Location { get; set; }

        /// <summary>
        /// 电芯温度
        /// </summary>
        [DataMember]
        public decimal Temp { get; set; }

        /// <summary>
        /// 电芯压力
        /// </summary>
        [DataMember]
        public int Pressure { get; set; }

        /// <summary>
        /// 步骤结果
        /// </summary>
        [DataMember]
        public List<StepResult> StepResult { get; set; }
    }

    /// <summary>
    /// POS结果
    /// </summary>
    [Serializable]
    [DataContract]
    public class CellInfo
    {
        /// <summary>
        /// 电芯温度
        /// </summary>
        [DataMember]
        public decimal Temp { get; set; }
    }

    /// <summary>
    /// 通道步骤结果
    /// </summary>
    [Serializable]
    [DataContract]
    public class StepResult
    {
        /// <summary>
        /// 工步号 X.0.0.0.Z
        /// </summary>
        [DataMember]
        public int StepNo { get; set; }

        /// <summary>
        /// 工步类型
        /// </summary>
        [DataMember]
        public StepType StepType { get; set; }

        /// <summary>
        /// 步骤CC容量
        /// </summary>
        [DataMember]
        public int CCCapacity { get; set; }

        /// <summary>
        /// 步骤CV容量
        /// </summary>
        [DataMember]
        public int CVCapacity { get; set; }

        /// <summary>
        /// 充电容量
        /// </summary>
        [DataMember]
        public int ChargeCap { get; set; }

        /// <summary>
        /// 放电容量
        /// </summary>
        [DataMember]
        public int DischargeCap { get; set; }

        /// <summary>
        /// 截至容量
        /// </summary>
        [DataMember]
        public int StopCapacity { get; set; }

        /// <summary>
        /// 开路电压
        /// </summary>
        [DataMember]
        public int OCV { get; set; }

        /// <summary>
        /// 起始电压
        /// </summary>
        [DataMember]
        public int StartVoltage { get; set; }

        /// <summary>
        /// 停止电压
        /// </summary>
        [DataMember]
        public int StopVoltage { get; set; }

        /// <summary>
        /// 充电截止电压
        /// </summary>
        [DataMember]
        public int ChargeStopVol { get; set; }

        /// <summary>
        /// 步骤截止电流
        /// </summary>
        [DataMember]
        public int StopCurrent { get; set; }

        /// <summary>
        /// 转换比例
        /// </summary>
        [DataMember]
        public decimal ChargeCurrentVolRate { get; set; }

        /// <summary>
        /// 充电能量
        /// </summary>
        [DataMember]
        public int ChargeEnergy { get; set; }

        /// <summary>
        /// 放电能量
        /// </summary>
        [DataMember]
        public int DischargeEnergy { get; set; }

        /// <summary>
        /// CC时间
        /// </summary>
        [DataMember]
        public decimal CCTime { get; set; }

        /// <summary>
        /// Holds the constant-voltage time that pairs with CCTime. CCTime, CVTime and StopTime are
        /// decimal, whereas ChannelResult stores its charge times as int, so moving a value between
        /// the two types needs an explicit conversion that can drop the fractional part.
        /// </summary>
        [DataMember]
        public decimal CVTime { get; set; }

        /// <summary>
        /// 持续时间
        /// </summary>
        [DataMember]
        public decimal StopTime { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        public DateTime OverTime { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        [DataMember]
        public decimal Temp { get; set; }

        /// <summary>
        /// 压力
        /// </summary>
        [DataMember]
        public int Pressure { get; set; }
    }

    /// <summary>
    /// 测试结果
    /// </summary>
    [Serializable]
    [DataContract]
    public class TestResult
    {
        /// <summary>
        /// 电池CELL
        /// </summary>
        [DataMember]
        public string Cell { get; set; }

        /// <summary>
        /// 工单号
        /// </summary>
        [DataMember]
        public string Ops { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 停止时间
        /// </summary>
        [DataMember]
        public DateTime OverTime { get; set; }

        /// <summary>
        /// 工艺名称
        /// </summary>
        [DataMember]
        public string ProcessName { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        [DataMember]
        public string TrayCode { get; set; }

        /// <summary>
        /// POS-电芯温度
        /// </summary>
        [DataMember]
        public Dictionary<int, decimal[]> CellTemps { get; set; }

        /// <summary>
        /// POS-结果
        /// </summary>
        [DataMember]
        public Dictionary<int, ChannelResult> ChannelResult { get; set; }
    }
}
