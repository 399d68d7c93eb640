/*
 * Holds per-channel calibration data for one step. Each dictionary is keyed by channel number and
 * holds six-element arrays, with DMMPF and FramePF storing int flags beside the decimal readings.
 * The constructor creates every dictionary empty. InitArray has to run for a channel before its
 * arrays are read by index, because reading a missing key from a Dictionary throws.
 */
using System;
using System.Collections.Generic;

namespace WCFManager
{
    [Serializable]
    public class btsCaliStepResult
    {
        public Dictionary<int, decimal[]> CtrlDiffValue { get; set; }
        public Dictionary<int, decimal[]> DispDiffValue { get; set; }
        public Dictionary<int, decimal[]> DMM { get; set; }
        public Dictionary<int, int[]> DMMPF { get; set; }
        public Dictionary<int, decimal[]> Frame { get; set; }
        public Dictionary<int, int[]> FramePF { get; set; }
        public int StepNo { get; set; }
        public btsCaliStepType Type { get; set; }
        public Dictionary<int, decimal[]> ValueSet { get; set; }

        /// <summary>
        /// 数组容纳6个校准点
        /// </summary>
        private const int ArrayLength = 6;

        /// <summary>
        /// 校准成功
        /// </summary>
        public const int DefPFSuccess = 1;
        /// <summary>
        /// 校准失败
        /// </summary>
        public const int DefPFFail = 2;

        public btsCaliStepResult()
        {
            CtrlDiffValue = new Dictionary<int, decimal[]>();
            DispDiffValue = new Dictionary<int, decimal[]>();
            DMM = new Dictionary<int, decimal[]>();
            DMMPF = new Dictionary<int, int[]>();
            Frame = new Dictionary<int, decimal[]>();
            FramePF = new Dictionary<int, int[]>();
            ValueSet = new Dictionary<int, decimal[]>();
        }

        /// <summary>
        /// 初始化中间数组
        /// </summary>
        /// <param name="chlid">通道号</param>
        public void InitArray(int chlid)
        {
            // An array is added only when the channel has none, so existing readings survive a
            // repeat call. New arrays start as six zeros.
            if (!this.CtrlDiffValue.ContainsKey(chlid)) { this.CtrlDiffValue[chlid] = new decimal[6]; }
            if (!this.DispDiffValue.ContainsKey(chlid)) { this.DispDiffValue[chlid] = new decimal[6]; }
            if (!this.DMM.ContainsKey(chlid)) { this.DMM[chlid] = new decimal[6]; }
            // The new int arrays start at 0, which is neither DefPFSuccess nor DefPFFail.
            if (!this.DMMPF.ContainsKey(chlid)) { this.DMMPF[chlid] = new int[6]; }
            if (!this.Frame.ContainsKey(chlid)) { this.Frame[chlid] = new decimal[6]; }
            if (!this.FramePF.ContainsKey(chlid)) { this.FramePF[chlid] = new int[6]; }
            if (!this.ValueSet.ContainsKey(chlid)) { this.ValueSet[chlid] = new decimal[6]; }
            
        }
    }
}
