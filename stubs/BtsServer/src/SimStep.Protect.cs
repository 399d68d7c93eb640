// Stands in for the BtsServer service (and the cabinet behind it): a step's protection limits, as the
// client sent them in TStepInfo.StepProtect (0 means not set).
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
    }
}
