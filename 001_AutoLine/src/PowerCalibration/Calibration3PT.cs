using Common;
using Common.Log;
using Interface.LeakRate;
using System;

namespace AutoLine.PowerCalibration
{
    /// <summary>
    /// Pipe listener of the 3PT start modes (CreatePipe: Mode9, Mode10). Both outcomes are reported
    /// through aL.SetCaliStatus3PT with MODULED, the status the 3PT report acts on (it reopens the
    /// bed in the single-machine modes and clears the calibrating fixture), as the engine's own
    /// WaitCailStatusEvent3PT does. Exceptions are logged and not rethrown into the receive thread.
    /// </summary>
    class Calibration3PT : CalibrationPipe
    {
        public Calibration3PT()
        {

        }

        public override void CaliPipeBreak()
        {
            try
            {
                // A broken pipe is reported with result -1 and the pipe-break text.
                this.aL.SetCaliStatus3PT(N2Define.N2CaliStatus.MODULED, -1, string.Empty, Common.Resource.Resource.AutoLineN20Send37);
            }
            catch (Exception er)
            {
                LogFile.LogErr(er.Message);
            }
        }

        public override void SetCaliPipeFinish(int result, string strCaliPath)
        {
            try
            {
                this.aL.SetCaliStatus3PT(N2Define.N2CaliStatus.MODULED, result, strCaliPath, N2Define.Text((N2Define.DPL_CALI_ERR_CODE)result));
            }
            catch (Exception er)
            {
                LogFile.LogErr(er.Message);
            }
        }
    }
}
