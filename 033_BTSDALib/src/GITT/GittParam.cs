using System;
using Common;

namespace BTSDALib.GITT
{
    /// <summary>
    /// One GITT pulse: a rest, a current pulse and the rest after it, and its four points: 0 the
    /// end of the first rest, 1 the start of the pulse, 2 the end of the pulse, 3 the end of the
    /// rest after it. Times are the test's total time in s, voltages in V, capacities in Ah; D is
    /// the diffusion coefficient in cm2/s and LgD its common logarithm.
    /// </summary>
    public class GittParam
    {
        public uint CycleID;

        public uint SeqID0;
        public uint StepID0;
        public StepType.type StepType0;
        public double Time0;
        public double Volt0;
        public double Cap0;

        public uint SeqID1;
        public uint StepID1;
        public StepType.type StepType1;
        public double Time1;
        public double Volt1;
        public double Cap1;

        public uint SeqID2;
        public uint StepID2;
        public StepType.type StepType2;
        public double Time2;
        public double Volt2;
        public double Cap2;

        public uint SeqID3;
        public uint StepID3;
        public StepType.type StepType3;
        public double Time3;
        public double Volt3;
        public double Cap3;

        /// <summary>
        /// The pulse's length tau in s.
        /// </summary>
        public double Tau;

        public float D;

        public float LgD;

        /// <summary>
        /// Three steps in a row make a pulse: a rest, a charge or discharge, a rest.
        /// </summary>
        public static bool IsValidStepTeam(StepType.type t1, StepType.type t2, StepType.type t3)
        {
            StepType.type rest = (StepType.type)4;
            return t1 == rest && t3 == rest && (StepType.IsCharge(t2) || StepType.IsDisCharge(t2));
        }

        /// <summary>
        /// Takes the four points from the rest (s1), the pulse (s2) and the rest after it (s3).
        /// </summary>
        public void SetStepValue(Common.Nda.Curve.StepParam s1, Common.Nda.Curve.StepParam s2, Common.Nda.Curve.StepParam s3)
        {
            CycleID = s2.CycleID;
            SeqID0 = s1.LastSeqID;
            StepID0 = s1.StepID;
            StepType0 = s1.StepTypee;
            Time0 = s1.TotalTime / 1000.0;
            Volt0 = s1.EndVolt;
            Cap0 = s1.Cap;

            SeqID1 = s2.FirstSeqID;
            StepID1 = s2.StepID;
            StepType1 = s2.StepTypee;
            Time1 = s2.TotalTime / 1000.0 - s2.TestTime;
            Volt1 = s2.StartVolt;
            Cap1 = 0;

            SeqID2 = s2.LastSeqID;
            StepID2 = s2.StepID;
            StepType2 = s2.StepTypee;
            Time2 = s2.TotalTime / 1000.0;
            Volt2 = s2.EndVolt;
            Cap2 = s2.Cap;

            SeqID3 = s3.LastSeqID;
            StepID3 = s3.StepID;
            StepType3 = s3.StepTypee;
            Time3 = s3.TotalTime / 1000.0;
            Volt3 = s3.EndVolt;
            Cap3 = s3.Cap;

            Tau = s2.TestTime;
        }

        /// <summary>
        /// Works out D = 4 / (pi * tau) * k^2 * (dEs / dEt)^2 with dEs = Volt3 - Volt0 (the change
        /// of the rest voltages) and dEt = Volt2 - Volt1 (the change during the pulse); D is 0 when
        /// the condition is OFF or tau, k or dEt is 0, and LgD is 0 when D is.
        /// </summary>
        public void MakeGitt(GittCondition cnd)
        {
            D = 0;
            LgD = 0;
            if (cnd == null || cnd.T == GittCondition.type.OFF)
            {
                return;
            }
            double k = cnd.K();
            double dEs = Volt3 - Volt0;
            double dEt = Volt2 - Volt1;
            if (Tau <= 0 || k == 0 || dEt == 0)
            {
                return;
            }
            double d = 4.0 / (Math.PI * Tau) * k * k * (dEs / dEt) * (dEs / dEt);
            D = (float)d;
            if (d > 0)
            {
                LgD = (float)Math.Log10(d);
            }
        }
    }
}
