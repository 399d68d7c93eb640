/*
 * Result contracts for a sampled test report, kept in their own namespace. TestResult maps int
 * keys to ChannelResult, each ChannelResult lists StepResult entries, and each StepResult lists
 * SampleResult rows of decimal current, voltage, capacity, energy, temperature and pressure. The
 * class names repeat those in Bramedor.BTS.Service, so code that uses both sets must qualify the
 * names or alias one namespace. MesChannelResult is a flat per-battery verdict made of a string
 * test type, an int result and a message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA
{
    /// <summary>
    /// Unlike the TestResult in Bramedor.BTS.Service, it has no Ops, ProcessName or temperature
    /// map, and Schedule, TestName, MiPackageNo and TestType are free strings with no format
    /// enforced.
    /// </summary>
    [DataContract]
    public class TestResult
    {
        /// <summary>
        /// 电池CELL
        /// </summary>
        [DataMember]
        public string Cell { get; set; }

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
        /// 电池批号
        /// </summary>
        [DataMember]
        public string Schedule { get; set; }

        /// <summary>
        /// 测试类型
        /// </summary>
        [DataMember]
        public string TestName { get; set; }
        
        /// <summary>
        /// 工装号
        /// </summary>
        [DataMember]
        public string MiPackageNo { get; set; }

        /// <summary>
        /// 测试类型
        /// </summary>
        [DataMember]
        public string TestType { get; set; }

        /// <summary>
        /// 通道号-POS号-POS
        /// </summary>
        [DataMember]
        public Dictionary<int, ChannelResult> ChannelResult { get; set; }
    }

    /// <summary>
    /// OverFlag is a plain string, so the OK/FAIL values named in its comment are a convention the
    /// serializer never checks, and any other text passes through unchanged.
    /// </summary>
    [DataContract]
    public class ChannelResult
    {
        /// <summary>
        /// POS CODE
        /// </summary>
        [DataMember]
        public string BatteryCode { get; set; }

        /// <summary>
        /// POS OKOK=OK;Fail=FAIL
        /// </summary>
        [DataMember]
        public string OverFlag { get; set; }

        /// <summary>
        /// 步骤结果
        /// </summary>
        [DataMember]
        public List<StepResult> StepResult { get; set; }
    }

    /// <summary>
    /// Keeps the samples of a step in list order. Nothing here sorts them, so their order is
    /// whatever the producer added, and each row carries its own STime and DTime.
    /// </summary>
    [DataContract]
    public class StepResult
    {
        /// <summary>
        /// 工步号
        /// </summary>
        [DataMember]
        public int StepNo { get; set; }

        /// <summary>
        /// 结果循环时间
        /// </summary>
        [DataMember]
        public int CyclicTime { get; set; }

        /// <summary>
        /// 工步状态
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// POS采样结果
        /// </summary>
        [DataMember]
        public List<SampleResult> SampleResult { get; set; }
    }

    /// <summary>
    /// One sample row in which every measurement is decimal, unlike the int fields of the parent
    /// namespace's results. An STime that was never set serializes as DateTime.MinValue.
    /// </summary>
    [DataContract]
    public class SampleResult
    {
        /// <summary>
        /// POS 工步电流
        /// </summary>
        [DataMember]
        public decimal Current { get; set; }

        /// <summary>
        /// POS 工步电压
        /// </summary>
        [DataMember]
        public decimal Voltage { get; set; }

        /// <summary>
        /// POS 工步容量
        /// </summary>
        [DataMember]
        public decimal Capacity { get; set; }

        /// <summary>
        /// POS 工步能量
        /// </summary>
        [DataMember]
        public decimal Energy { get; set; }

        /// <summary>
        /// 样本开始时间
        /// </summary>
        [DataMember]
        public DateTime STime { get; set; }

        /// <summary>
        /// 样本采样时间
        /// </summary>
        [DataMember]
        public decimal DTime { get; set; }

        /// <summary>
        /// 电芯温度
        /// </summary>
        [DataMember]
        public decimal Temp { get; set; }

        /// <summary>
        /// 电芯压力
        /// </summary>
        [DataMember]
        public decimal Pressure { get; set; }
    }

    /// <summary>
    /// A flat verdict per battery. TestResult is an int, so which numbers stand for OK or NG is a
    /// convention kept outside this type.
    /// </summary>
    [DataContract]
    public class MesChannelResult
    {
        /// <summary>
        /// POS CODE
        /// </summary>
        [DataMember]
        public string BatteryCode { get; set; }

        /// <summary>
        /// 测试类型
        /// </summary>
        [DataMember]
        public string TestType { get; set; }

        /// <summary>
        /// POS OK/NG
        /// </summary>
        [DataMember]
        public int TestResult { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        [DataMember]
        public string Msg { get; set; }
    }
}
