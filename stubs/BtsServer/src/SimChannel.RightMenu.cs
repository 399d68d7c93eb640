// Stands in for the BtsServer service (and the cabinet behind it): what the client's channel menu
// sets on a test channel besides start, stop, continue and jump: the reserved pause (the channel
// pauses when its test reaches the step, or the cycle, reserved) and the move of a test to another
// channel (the test goes on there from where it stood).
using BTSPLUS;

namespace BtsServer
{
    public partial class SimChannel
    {
        /// <summary>
        /// The reserved pause: the step number and cycle it waits for (0: any cycle), the time-out
        /// and whether it was set as a preset time. Step 0 and cycle 0 both: none set.
        /// </summary>
        public uint ReserveStep;
        public uint ReserveCycle;
        public uint ReserveTimeOut;
        public bool ReservePresetTime;

        public bool HasReserve
        {
            // A preset-time reserve (the menu's pause pre-time) is one even without a step or cycle.
            get { return ReserveStep != 0 || ReserveCycle != 0 || ReservePresetTime; }
        }

        public void SetReserve(uint stepNo, uint cycleNo, uint timeOut, bool presetTime)
        {
            ReserveStep = stepNo;
            ReserveCycle = cycleNo;
            ReserveTimeOut = timeOut;
            ReservePresetTime = presetTime;
        }

        public void ClearReserve()
        {
            SetReserve(0, 0, 0, false);
        }

        /// <summary>
        /// A step begins: the reserved pause falls due when the test enters the reserved step (in
        /// the reserved cycle, if one is named), or enters the reserved cycle when no step is named.
        /// It is used up then.
        /// </summary>
        private void OnEnterStep()
        {
            SimStep step = CurrentStep;
            // A preset-time reserve with no step or cycle named falls due at its time, not at a step.
            if (!HasReserve || (ReserveStep == 0 && ReserveCycle == 0) || step == null || Status != TChStatus.esTesting)
            {
                return;
            }
            // 0xFFFE (step) and 0xFFFFFFFE (cycle) stand for "any", as 0 does.
            bool stepDue = ReserveStep == 0 || ReserveStep == 0xFFFE || step.StepID == ReserveStep;
            bool cycleDue = ReserveCycle == 0 || ReserveCycle == 0xFFFFFFFE || CycleNo >= ReserveCycle;
            if (stepDue && cycleDue)
            {
                Status = TChStatus.esPauseReserve;
                Current = 0;
                ClearReserve();
            }
        }

        /// <summary>
        /// The reserve as the real-time data reports it: type 255 when none is set, else bit 0 (a
        /// reserve set) and bit 1 (set as a preset time).
        /// </summary>
        public void FillReserve(TProtoMainRt.Builder main)
        {
            if (!HasReserve)
            {
                main.ReserveType = 255;
                return;
            }
            main.ReserveType = ReservePresetTime ? 3u : 1u;
            main.ReserveStepNo = ReserveStep;
            main.ReserveCycle = ReserveCycle;
            main.ReserveTimeOut = ReserveTimeOut;
        }

        /// <summary>
        /// The test of a stopped or paused channel moves here: its steps, the step and cycle it
        /// stood at, its times, counts and the cell itself. It waits here, stopped, for a continue;
        /// the channel it came from is left idle.
        /// </summary>
        public bool TakeOver(SimChannel from)
        {
            if (from == this || from.Status == TChStatus.esTesting || from.TestID == 0
                || Status == TChStatus.esTesting)
            {
                return false;
            }
            Steps = from.Steps;
            TestID = from.TestID;
            StepIndex = from.StepIndex;
            CycleNo = from.CycleNo;
            _loopsDone = from._loopsDone;
            StepTime = from.StepTime;
            TotalTime = from.TotalTime;
            ChgCap = from.ChgCap;
            DchgCap = from.DchgCap;
            ChgEnergy = from.ChgEnergy;
            DchgEnergy = from.DchgEnergy;
            _stepCap = from._stepCap;
            _charge = from._charge;
            _capNom = from._capNom;
            _vEmpty = from._vEmpty;
            _vFull = from._vFull;
            _iMax = from._iMax;
            Voltage = from.Voltage;
            Current = 0;
            Status = TChStatus.esStop;

            from.Steps = new System.Collections.Generic.List<SimStep>();
            from._loopsDone = new System.Collections.Generic.Dictionary<int, uint>();
            from.TestID = 0;
            from.Current = 0;
            from.Status = TChStatus.esIdle;
            from.ClearReserve();
            return true;
        }

        /// <summary>
        /// A history continue: the test just started here goes on from the data file's last record:
        /// its step and cycle, its run times and capacities.
        /// </summary>
        public void TakeUp(TProtoOneDf df)
        {
            if (df.HasRunInfo)
            {
                TProtoRunInfo run = df.RunInfo;
                uint stepNo = run.StepNoCount > 0 ? run.StepNoList[0] : 0;
                int i = Steps.FindIndex(st => st.StepID == stepNo);
                if (i >= 0)
                {
                    StepIndex = i;
                }
                CycleNo = run.CycleNo > 0 ? run.CycleNo : 1;
                StepTime = run.StepRunTime;
                TotalTime = run.AllRunTime;
            }
            if (df.HasMainData)
            {
                TProtoMainData main = df.MainData;
                ChgCap = main.ChgCap;
                DchgCap = main.DchgCap;
                ChgEnergy = main.ChgEnergy;
                DchgEnergy = main.DchgEnergy;
            }
        }

        /// <summary>
        /// The sound-and-light alarm the channel reports in its real-time data (0: none); the
        /// client's alarm reset sets it back.
        /// </summary>
        public uint VoiceLightState;

        /// <summary>The state a channel stood in before its lamp was lit, taken up again when put out.</summary>
        private TChStatus _statusBeforeLight = TChStatus.esIdle;

        /// <summary>
        /// The lamp is lit on a channel with no test running (idle, stopped or protected) and put
        /// out on a lit one; anything else is refused.
        /// </summary>
        public bool SetLight(bool light)
        {
            if (light)
            {
                if (Status == TChStatus.esLight)
                {
                    return true;
                }
                if (Status != TChStatus.esIdle && Status != TChStatus.esStop && Status != TChStatus.esProtected)
                {
                    return false;
                }
                _statusBeforeLight = Status;
                Status = TChStatus.esLight;
                return true;
            }
            if (Status == TChStatus.esLight)
            {
                Status = _statusBeforeLight;
            }
            return true;
        }
    }
}
