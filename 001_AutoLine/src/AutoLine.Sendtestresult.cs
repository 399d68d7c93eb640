namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// KBAuto 2.0 (Start_KBAuto) results: SendResult hands the whole send over here. The
        /// line keeps the plain path of SendResult without the dispatch, MES and file uploads of
        /// the other modes: the results are gathered and logged (OutPutResultLog fills
        /// fix.Result), written to the PLC (SendResultToPlc), kept in the output statistics
        /// (SaveToOutput) and handed to the TestResult subscribers; then the send counts as
        /// finished. An exception leaves SendResultFinished unset, so the send is repeated.
        /// </summary>
        private void Sendtestresult(FixtureStatus fix)
        {
            try
            {
                OutPutResultLog(fix);
                SendResultToPlc(fix);
                SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.Thread0Send28));
                SaveToOutput(fix);
                if (TestResult != null)
                {
                    AutoLine.EventTestResult ev = new EventTestResult();
                    ev.FixID = fix.FixtureID;
                    ev.AllNG = false;
                    ev.ListResult.AddRange(fix.Result);
                    TestResult.Invoke(this, ev);
                }
                fix.SendResultFinished = true;
                SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.KBAuto0Send2));
            }
            catch (System.Exception exp)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send21, exp.Message);
                Common.LogFile.LogErr(exp.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
            }
        }
    }
}
