/*
 * Holds a calibration result in local form. It is built from the service's CaliResult and turned
 * back into one by BTS2WCF_CaliStepResult. Incoming values go through fnCheckValueIsNull with
 * empty strings, DateTime.MinValue or empty collections as fallbacks. Step types are cast by
 * number between CaliStepType and btsCaliStepType in both directions. The object can also be
 * written to and read from a file through Common.Serializer; failures are logged and reported as
 * false or null rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Bramedor.BTS.Service.WXA123;
using Common;
using Bramedor.BTS.Service;
using static Common.Unit;

namespace WCFManager
{
    /// <summary>
    /// 校准结果
    /// </summary>
    [Serializable]
    public class btsCaliResult : CFunctionInterface
    {
        public string Cell { get; set; }
        public DateTime OverTime { get; set; }
        public DateTime StartTime { get; set; }
        public List<btsCaliStepResult> StepResult { get; set; }
        public string TrayCode { get; set; }

        public btsCaliResult()
        {
        }

        public btsCaliResult(CaliResult crValue)
        {
            // Any exception, such as from a null crValue or a null entry in StepResult, is logged
            // and swallowed. The object then keeps only the fields assigned before the failure.
            try
            {
                this.Cell = fnCheckValueIsNull(crValue.Cell);
                this.OverTime = fnCheckValueIsNull<DateTime>(crValue.OverTime, DateTime.MinValue);
                this.StartTime = fnCheckValueIsNull<DateTime>(crValue.StartTime, DateTime.MinValue);

                this.StepResult = new List<btsCaliStepResult>();
                // A null StepResult yields an empty list, so StepResult is not null after a
                // complete build.
                foreach (var p in fnCheckValueIsNull(crValue.StepResult, new List<CaliStepResult>()))
                {
                    btsCaliStepResult bcsr = new btsCaliStepResult();
                    // Each dictionary falls back to a new empty one, so later lookups by channel
                    // find a collection rather than null.
                    bcsr.CtrlDiffValue = fnCheckValueIsNull<Dictionary<int, decimal[]>>(p.CtrlDiffValue, new Dictionary<int, decimal[]>());
                    bcsr.DispDiffValue = fnCheckValueIsNull(p.DispDiffValue, new Dictionary<int, decimal[]>());
                    bcsr.DMM = fnCheckValueIsNull(p.DMM, new Dictionary<int, decimal[]>());
                    bcsr.DMMPF = fnCheckValueIsNull(p.DMMPF, new Dictionary<int, int[]>());
                    bcsr.Frame = fnCheckValueIsNull(p.Frame, new Dictionary<int, decimal[]>());
                    bcsr.FramePF = fnCheckValueIsNull(p.FramePF, new Dictionary<int, int[]>());
                    bcsr.StepNo = fnCheckValueIsNull(p.StepNo, 0);
                    // This is the CaliStepType overload of fnStepTypeToBtsStepType, which does a
                    // numeric cast to btsCaliStepType.
                    bcsr.Type = fnStepTypeToBtsStepType(p.Type);
                    bcsr.ValueSet = fnCheckValueIsNull(p.ValueSet, new Dictionary<int, decimal[]>());
                    this.StepResult.Add(bcsr);
                }
                this.TrayCode = fnCheckValueIsNull(crValue.TrayCode);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btsCaliResult函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 转化为WCF类型
        /// </summary>
        /// <returns></returns>
        public CaliResult BTS2WCF_CaliStepResult()
        {
            if (this == null)
            {
                return null;
            }
            CaliResult cr = new CaliResult();
            cr.Cell = this.Cell;
            cr.OverTime = this.OverTime;
            cr.StartTime = this.StartTime;
            // A null StepResult stays null on the way back. The dictionaries are assigned to the
            // new CaliStepResult rather than rebuilt in this method.
            cr.StepResult = null;
            if (this.StepResult != null)
            {
                cr.StepResult = new List<CaliStepResult>();
                foreach (var p in this.StepResult)
                {
                    CaliStepResult csr = new CaliStepResult();
                    csr.CtrlDiffValue = p.CtrlDiffValue;
                    csr.DispDiffValue = p.DispDiffValue;
                    csr.DMM = p.DMM;
                    csr.DMMPF = p.DMMPF;
                    csr.Frame = p.Frame;
                    csr.FramePF = p.FramePF;
                    csr.StepNo = p.StepNo;
                    csr.Type = (CaliStepType)p.Type;
                    csr.ValueSet = p.ValueSet;
                    cr.StepResult.Add(csr);
                }
            }
            cr.TrayCode = this.TrayCode;
            return cr;
        }

        public bool fnCaliResultSerializable(string filePath)
        {
            // A blank path returns false without writing. An exception from the serializer is
            // logged and also gives false.
            if (this == null || string.IsNullOrWhiteSpace(filePath))
            {
                return false;
            }
            try
            {
                Serializer.SerializeBinary(this, filePath, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("fnCaliResultSerializable error:" + ex.ToString());
                return false;
            }
            return true;
        }

        public btsCaliResult fnCaliResultDeserialize(string filePath)
        {
            var btsCR = new btsCaliResult();
            // A blank path or any deserialization failure gives null, so callers must check the
            // result before using it.
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return null;
            }
            try
            {
                btsCR = Serializer.DeserializeBinary<btsCaliResult>(filePath, Encoding.UTF8, "WCFManager.btsCaliStepResult.fnCaliResultDeserialize");
            }
            catch (Exception ex)
            {
                LogFile.LogErr("fnCaliResultDeserialize error:" + ex.ToString());
                return null;
            }
            return btsCR;
        }
    }
}
