namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The line's client to the WCS (dispatch) service: test finish, calibration and contact
        /// test results, alarms, and the alarms being watched per fixture (MonitAlarmUse under
        /// AlarmLock). One instance for the engine, so the watched alarms are shared by every
        /// caller.
        /// </summary>
        private readonly WCFManager.IWCSInterface _WxInterfaceCall = new WCFManager.IWCSInterface();

        /// <summary>
        /// The same WCS client under the name the finish-test upload of AutoLine.BranemexWcf uses.
        /// </summary>
        private WCFManager.IWCSInterface m_BRANEMEXInterfaceCall
        {
            get { return _WxInterfaceCall; }
        }
    }
}
