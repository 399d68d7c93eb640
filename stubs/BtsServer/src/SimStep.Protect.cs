// Stands in for the BtsServer service (and the cabinet behind it): a step's protection limits, as the
// client sent them in TStepInfo.StepProtect, else in the whole test's TPacketStepData.GlobalProtect (0 means not set).
using BTSPLUS;

namespace BtsServer
{
    public partial class SimStep
    {
        public double VolUpper;
        public double VolLower;
        public double CurUpper;
        public double CurLower;

        private void ReadProtect(TProtoStepProtect prt)
        {
            if (prt.HasVolUpper) VolUpper = prt.VolUpper.Value;
            if (prt.HasVolLower) VolLower = prt.VolLower.Value;
            if (prt.HasCurUpper) CurUpper = prt.CurUpper.Value;
            if (prt.HasCurLower) CurLower = prt.CurLower.Value;
        }

        /// <summary>
        /// The whole test's protection, for the limits the step does not set itself.
        /// </summary>
        public void ReadGlobalProtect(TProtoStepProtect prt)
        {
            if (VolUpper == 0 && prt.HasVolUpper) VolUpper = prt.VolUpper.Value;
            if (VolLower == 0 && prt.HasVolLower) VolLower = prt.VolLower.Value;
            if (CurUpper == 0 && prt.HasCurUpper) CurUpper = prt.CurUpper.Value;
            if (CurLower == 0 && prt.HasCurLower) CurLower = prt.CurLower.Value;
        }
    }
}
