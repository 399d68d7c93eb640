/*
 * Calibration result contracts. CaliResult holds the cell, the calibration tray code, the start
 * and end times and one CaliStepResult per calibration step. Each step keeps parallel int-keyed
 * maps of decimal arrays for set values, meter readings, frame feedback and their differences,
 * plus int-array maps of pass/fail flags for the communication checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.WXA123
{
    /// <summary>
    /// Times are non-nullable DateTime, so a run that never received an end time still serializes
    /// OverTime, as DateTime.MinValue.
    /// </summary>
    [DataContract]
    public class CaliResult
    {
        /// <summary>
        /// 电池CELL
        /// </summary>
        [DataMember]
        public string Cell { get; set; }
        
        /// <summary>
        /// 校准工装编码
        /// </summary>
        [DataMember]
        public string TrayCode { get; set; }

        /// <summary>
        /// 步骤结果
        /// </summary>
        [DataMember]
        public List<CaliStepResult> StepResult { get; set; }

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
    }

    /// <summary>
    /// Only carries values: nothing here computes the differences or checks that the maps share
    /// keys and array lengths. Following the field comments, a Frame value of 3.002 against a
    /// ValueSet of 3.000 gives a CtrlDiffValue of 0.002.
    /// </summary>
    [DataContract]
    public class CaliStepResult
    {
        /// <summary>
        /// 测试工步号
        /// </summary>
        [DataMember]
        public int StepNo { get; set; }

        /// <summary>
        /// 测试工步类型
        /// </summary>
        [DataMember]
        public CaliStepType Type { get; set; }

        /// <summary>
        /// 设备电流/电压设置值
        /// </summary>
        [DataMember]
        public Dictionary<int, decimal[]> ValueSet { get; set; }

        /// <summary>
        /// DMM实际测量值
        /// </summary>
        [DataMember]
        public Dictionary<int, decimal[]> DMM { get; set; }

        /// <summary>
        /// FRAME反馈值
        /// </summary>
        [DataMember]
        public Dictionary<int, decimal[]> Frame { get; set; }

        /// <summary>
        /// CTRL差值 = |Frame - ValueSet|
        /// </summary>
        [DataMember]
        public Dictionary<int, decimal[]> CtrlDiffValue { get; set; }

        /// <summary>
        /// DISP差值 = |Frame - DMM|
        /// </summary>
        [DataMember]
        public Dictionary<int, decimal[]> DispDiffValue { get; set; }

        /// <summary>
        /// FRAME通讯检验
        /// </summary>
        [DataMember]
        public Dictionary<int, int[]> FramePF { get; set; }

        /// <summary>
        /// DMM通讯检验
        /// </summary>
        [DataMember]
        public Dictionary<int, int[]> DMMPF { get; set; }
    }
}
