using System.Collections.Generic;

namespace BTSDALib
{
    using Common;

    /// <summary>
    /// The step file of a channel's test read back from the server's database (as the auto line's
    /// MysqlBts.GetStep reads it): the test's start information and its steps.
    /// </summary>
    public static class StepHelper
    {
        /// <summary>
        /// The step file of the channel's test nTestID (0: the channel's own TestID; with bCurrTest
        /// and still 0, the channel's current test as the server records it). The steps are built
        /// with the channel's charge current range unless currRange is given; without bReadSteps
        /// only the start information (creator, barcode, battery mass ...) is read. stepEditer is
        /// the caller's step editor view model; the step is not shown in it here.
        /// </summary>
        public static Common.Step GetStep(Channel chl, string strSvrIP, bool bHideCtrlStepID, object stepEditer = null, uint nTestID = 0,
            int nModifyIndex = -1, float currRange = 0, bool bCurrTest = false, bool bReadSteps = true)
        {
            if (chl == null)
            {
                return null;
            }
            if (nTestID == 0)
            {
                nTestID = chl.TestID;
            }
            if (bCurrTest && nTestID == 0)
            {
                nTestID = MySql.GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }
            Common.Step step = MySql.GetStepChlInfo(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, nModifyIndex);
            if (step == null || !bReadSteps)
            {
                return step;
            }
            List<SqlStep> listSqlStep = MySql.GetStepInfo(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
            Proto.ProtoStep.StepFromProto(listSqlStep, currRange == 0 ? chl.ChgCurrRange : currRange, chl.DevType, step, bHideCtrlStepID);
            return step;
        }

        /// <summary>
        /// The step file of a 9-series channel's test (the middle machine nNuid, the channel's real
        /// number), from the 9-series database.
        /// </summary>
        public static Step9 GetXmlStep9(string strSvrIP, byte btDevType, uint nNuid, byte btUnitID, int nRealChlID, uint nTestID)
        {
            return MySqlHelper9.GetStepInfo(strSvrIP, nNuid, nRealChlID, nTestID);
        }
    }
}
