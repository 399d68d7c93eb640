using Common;
using Common.Log;
using Interface.LeakRate;
using System;

namespace AutoLine.PowerCalibration
{
    /// <summary>
    /// Pipe listener of the N2 start modes (CreatePipe: Mode4, Mode7). Both outcomes of the
    /// calibration program are reported through aL.SetCaliStatus, the N2 status report, as
    /// CalibrationWxold does. Exceptions from it are logged and not rethrown into the receive thread.
    /// </summary>
    class CalibrationN2 : CalibrationPipe
    {
        public CalibrationN2()
        {

        }

        public override void CaliPipeBreak()
        {
            try
            {
                // A broken pipe is reported as FINISH with result -1 and the pipe-break text.
                this.aL.SetCaliStatus(N2Define.N2CaliStatus.FINISH, -1, string.Empty, Common.Resource.Resource.AutoLineN20Send37);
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
                this.aL.SetCaliStatus(N2Define.N2CaliStatus.FINISH, result, strCaliPath, N2Define.Text((N2Define.DPL_CALI_ERR_CODE)result));
            }
            catch (Exception er)
            {
                LogFile.LogErr(er.Message);
            }
        }
    }
}
