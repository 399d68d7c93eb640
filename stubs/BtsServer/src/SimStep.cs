// Stands in for the BtsServer service (and the cabinet behind it): one step of a started test, as
// the client sent it in TPacketStepData (TStepInfo: type, set values, cut-off conditions).
using BTSPLUS;

namespace BtsServer
{
    public partial class SimStep
    {
        public uint StepID;
        public TStepType Type;
        public double Current;
        public double Voltage;
        public double Power;
        /// <summary>
        /// Cut-off conditions; 0 means not set.
        /// </summary>
        public double CutTime;
        public double CutVolt;
        public double CutCurr;
        public double CutCap;
        public uint CycleStartNo;
        public uint CycleLoopCnt;

        public static SimStep FromProto(TStepInfo info)
        {
            SimStep s = new SimStep();
            s.StepID = info.StepID;
            s.Type = info.StepType;
            if (info.HasStepSet)
            {
                TProtoStepSet set = info.StepSet;
                if (set.HasCurrent) s.Current = set.Current.Value;
                if (set.HasVoltage) s.Voltage = set.Voltage.Value;
                if (set.HasPower) s.Power = set.Power.Value;
                s.CycleStartNo = set.CycleStartNo;
                s.CycleLoopCnt = set.CycleLoopCnt;
            }
            if (info.HasStepCut)
            {
                TProtoStepCutoff cut = info.StepCut;
                if (cut.HasTime) s.CutTime = cut.Time.Value;
                if (cut.HasVoltage) s.CutVolt = cut.Voltage.Value;
                if (cut.HasCurrent) s.CutCurr = cut.Current.Value;
                if (cut.HasCapacity) s.CutCap = cut.Capacity.Value;
            }
            if (info.HasStepProtect) s.ReadProtect(info.StepProtect);
            return s;
        }

        public bool IsCharge
        {
            get
            {
                return Type == TStepType.stCCC || Type == TStepType.stCCCVC || Type == TStepType.stCPC
                    || Type == TStepType.stCVC || Type == TStepType.stPCCCVC;
            }
        }

        public bool IsDischarge
        {
            get
            {
                return Type == TStepType.stCCD || Type == TStepType.stCCCVD || Type == TStepType.stCPD
                    || Type == TStepType.stCRD || Type == TStepType.stCVD;
            }
        }

        /// <summary>
        /// Steps that hold a voltage once it is reached (constant voltage, or the CV part of CC-CV).
        /// </summary>
        public bool HasCV
        {
            get
            {
                return Type == TStepType.stCVC || Type == TStepType.stCVD || Type == TStepType.stCCCVC
                    || Type == TStepType.stCCCVD || Type == TStepType.stPCCCVC;
            }
        }
    }
}
