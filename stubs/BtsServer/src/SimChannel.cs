// Stands in for the BtsServer service (and the cabinet behind it): one test channel. It runs the
// steps the client started on it, step by step, and its time, voltage, current, capacity and
// energy come from those steps and a plain cell model (open-circuit voltage rising with the charge
// held, plus a resistive drop under current). Each run step's values are recorded in the test's data file.
using System;
using System.Collections.Generic;
using BTSPLUS;

namespace BtsServer
{
    public partial class SimChannel
    {
        public uint ChlID;
        public uint RealChlID;
        public uint XwjNo;

        public TChStatus Status = TChStatus.esIdle;
        public uint TestID;
        /// <summary>
        /// The records of the test it runs (null: none started yet).
        /// </summary>
        public TestDataFile Data;
        public List<SimStep> Steps = new List<SimStep>();
        public int StepIndex;
        public uint CycleNo = 1;
        /// <summary>
        /// Loops already run per cycle step (by its index), for the cycle count.
        /// </summary>
        private Dictionary<int, uint> _loopsDone = new Dictionary<int, uint>();

        public double StepTime;
        public double TotalTime;
        public double Voltage;
        public double Current;
        public double ChgCap;
        public double DchgCap;
        public double ChgEnergy;
        public double DchgEnergy;
        private double _stepCap;

        /// <summary>
        /// Cell model: charge held (in the current unit times hours) and its nominal capacity, the
        /// voltage span of an empty and a full cell, and the resistive drop at the largest current.
        /// </summary>
        private double _charge;
        private double _capNom = 1;
        private double _vEmpty = 2.8;
        private double _vFull = 4.2;
        private double _iMax = 1;

        public SimChannel(uint chlID, uint realChlID, uint xwjNo)
        {
            ChlID = chlID;
            RealChlID = realChlID;
            XwjNo = xwjNo;
            _charge = _capNom * 0.3;
            Voltage = Ocv();
        }

        public SimStep CurrentStep
        {
            get { return StepIndex >= 0 && StepIndex < Steps.Count ? Steps[StepIndex] : null; }
        }

        /// <summary>
        /// Starts a test: the steps, the start step (by its ID; 0 or unknown is the first), the
        /// nominal capacity when the client gave one.
        /// </summary>
        public void Start(List<SimStep> steps, uint startStepID, double nominalCap, uint testID)
        {
            Steps = steps;
            TestID = testID;
            StepIndex = Math.Max(0, steps.FindIndex(s => s.StepID == startStepID));
            CycleNo = 1;
            _loopsDone.Clear();
            StepTime = 0;
            TotalTime = 0;
            ChgCap = DchgCap = ChgEnergy = DchgEnergy = 0;
            _stepCap = 0;
            FitModel(nominalCap);
            Status = steps.Count > 0 ? TChStatus.esTesting : TChStatus.esStop;
        }

        public void Stop()
        {
            if (Status == TChStatus.esTesting || Status == TChStatus.esPause || Status == TChStatus.esPauseReserve)
            {
                // A running test pauses, where the menu's Continue takes it up (WorkType.AllowContinue);
                // a paused one (AllowStopWhenPause) is stopped for good.
                Status = Status == TChStatus.esPause ? TChStatus.esStop : TChStatus.esPause;
                Current = 0;
                Voltage = Ocv();
                SaveData();
            }
        }

        /// <summary>
        /// Continues a stopped or paused test at the step it stood on.
        /// </summary>
        public bool Resume()
        {
            if ((Status == TChStatus.esStop || Status == TChStatus.esPause || Status == TChStatus.esPauseReserve
                || Status == TChStatus.esProtected) && CurrentStep != null)
            {
                Status = TChStatus.esTesting;
                LogCode = 0;
                return true;
            }
            return false;
        }

        public bool Jump(uint stepID)
        {
            int i = Steps.FindIndex(s => s.StepID == stepID);
            if (i < 0)
            {
                return false;
            }
            EnterStep(i);
            return true;
        }

        /// <summary>
        /// Clears a finished or stopped test's mark: the channel is idle again.
        /// </summary>
        public void Clear()
        {
            if (Status != TChStatus.esTesting)
            {
                Status = TChStatus.esIdle;
                Current = 0;
            }
        }

        /// <summary>
        /// Runs the current step for dt simulated seconds.
        /// </summary>
        public void Tick(double dt)
        {
            if (Status != TChStatus.esTesting)
            {
                return;
            }
            SimStep step = CurrentStep;
            if (step == null)
            {
                Finish();
                return;
            }
            switch (step.Type)
            {
                case TStepType.stCYCLE:
                    DoCycle(step);
                    return;
                case TStepType.stEND:
                    Finish();
                    return;
                case TStepType.stPAUSE:
                    Status = TChStatus.esPause;
                    Current = 0;
                    NextStep();
                    return;
            }

            StepTime += dt;
            TotalTime += dt;
            double i = StepCurrent(step);
            double v;
            if (step.HasCV && step.Voltage > 0 && ReachedCV(step, i))
            {
                // Holding the voltage: the current falls off as the cell fills (or empties).
                v = step.Voltage;
                double held = Math.Abs(Current) > 0 ? Math.Abs(Current) : Math.Abs(i);
                double magnitude = held * Math.Exp(-dt / 600.0);
                i = step.IsDischarge ? -magnitude : magnitude;
            }
            else
            {
                v = Ocv() + Drop(i);
            }
            double q = i * dt / 3600.0;
            _charge = Math.Max(0, Math.Min(_capNom * 1.2, _charge + q));
            if (q > 0)
            {
                ChgCap += q;
                ChgEnergy += q * v;
            }
            else
            {
                DchgCap += -q;
                DchgEnergy += -q * v;
            }
            _stepCap += Math.Abs(q);
            Current = i;
            Voltage = v;
            if (Data != null)
            {
                Data.Record(this);
            }
            if (Protect(step)) return;

            if (CutOff(step))
            {
                NextStep();
            }
        }

        private double StepCurrent(SimStep step)
        {
            double magnitude;
            if (step.Type == TStepType.stCPC || step.Type == TStepType.stCPD)
            {
                magnitude = step.Power > 0 ? step.Power / Math.Max(Voltage, 1e-6) : Math.Abs(step.Current);
            }
            else if (step.IsCharge || step.IsDischarge)
            {
                magnitude = Math.Abs(step.Current) > 0 ? Math.Abs(step.Current) : _iMax;
            }
            else
            {
                magnitude = 0;
            }
            return step.IsDischarge ? -magnitude : magnitude;
        }

        private bool ReachedCV(SimStep step, double i)
        {
            if (step.Type == TStepType.stCVC || step.Type == TStepType.stCVD)
            {
                return true;
            }
            double v = Ocv() + Drop(i);
            return step.IsDischarge ? v <= step.Voltage : v >= step.Voltage;
        }

        private bool CutOff(SimStep step)
        {
            if (step.CutTime > 0 && StepTime >= step.CutTime)
            {
                return true;
            }
            if (step.CutCap > 0 && _stepCap >= step.CutCap)
            {
                return true;
            }
            if (step.CutVolt > 0 && !step.HasCV)
            {
                if (step.IsCharge && Voltage >= step.CutVolt) return true;
                if (step.IsDischarge && Voltage <= step.CutVolt) return true;
            }
            if (step.CutCurr > 0 && step.HasCV && StepTime > 0 && Math.Abs(Current) <= step.CutCurr)
            {
                return true;
            }
            // A rest without a time limit still ends, after ten minutes.
            if (!step.IsCharge && !step.IsDischarge && step.CutTime <= 0 && StepTime >= 600)
            {
                return true;
            }
            return false;
        }

        private void DoCycle(SimStep step)
        {
            uint done;
            _loopsDone.TryGetValue(StepIndex, out done);
            int target = Steps.FindIndex(s => s.StepID == step.CycleStartNo);
            if (target >= 0 && done + 1 < step.CycleLoopCnt)
            {
                _loopsDone[StepIndex] = done + 1;
                CycleNo++;
                EnterStep(target);
            }
            else
            {
                _loopsDone[StepIndex] = 0;
                NextStep();
            }
        }

        private void NextStep()
        {
            if (StepIndex + 1 >= Steps.Count)
            {
                Finish();
                return;
            }
            EnterStep(StepIndex + 1);
        }

        private void EnterStep(int index)
        {
            StepIndex = index;
            StepTime = 0;
            _stepCap = 0;
            OnEnterStep();
        }

        private void Finish()
        {
            Status = TChStatus.esStop;
            Current = 0;
            Voltage = Ocv();
            SaveData();
            if (Ended != null) Ended(this);
        }

        /// <summary>
        /// Writes the test's data file when the test stops or ends.
        /// </summary>
        private void SaveData()
        {
            if (Data != null)
            {
                Data.Save();
            }
        }

        private double Ocv()
        {
            double soc = Math.Max(0, Math.Min(1, _charge / _capNom));
            return _vEmpty + (_vFull - _vEmpty) * soc;
        }

        private double Drop(double i)
        {
            return 0.05 * (_vFull - _vEmpty) * i / _iMax;
        }

        /// <summary>
        /// Scales the cell model to the values the client sent, whatever their unit: the largest
        /// current is 1C of the nominal capacity, and the voltage span covers the set and cut-off
        /// voltages.
        /// </summary>
        private void FitModel(double nominalCap)
        {
            double iMax = 0;
            double vMax = 0;
            double vMin = double.MaxValue;
            foreach (SimStep s in Steps)
            {
                iMax = Math.Max(iMax, Math.Abs(s.Current));
                foreach (double v in new double[] { s.Voltage, s.CutVolt })
                {
                    if (v > 0)
                    {
                        vMax = Math.Max(vMax, v);
                        vMin = Math.Min(vMin, v);
                    }
                }
            }
            double soc = _capNom > 0 ? _charge / _capNom : 0.3;
            _iMax = iMax > 0 ? iMax : 1;
            _capNom = nominalCap > 0 ? nominalCap : _iMax;
            if (vMax > 0)
            {
                // The span runs a little past the highest and lowest voltages named, so charge and
                // discharge cut-offs are reached.
                _vFull = vMax * 1.05;
                _vEmpty = (vMin < vMax ? vMin : vMax * 0.7) * 0.95;
            }
            _charge = Math.Max(0, Math.Min(1, soc)) * _capNom;
            Voltage = Ocv();
        }
    }
}
