/*
 * Loads a fixture's step program from an XML file whose name comes from GetdicPlcStatus_Heat(0,
 * type.S1_1), in the ProductionLine directory given by LocalStep.GetStepDir. The path is recorded
 * and loaded with LocalStep.GetLocalStepToFile, and exceptions become a tip and null.
 */
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.IoDirFile;
using Common.Log;
using static Common.PlcStatus;
using System;
using System.Diagnostics;

namespace AutoLineLogistics.Process.GetStep
{
    public class PLCStep
    {
        public Step Run(FixStatusPlus fix)
        {
            try
            {
                var strDir = "";
                var yn = LocalStep.GetStepDir(fix, MethodOfObta.GetStepTheWay.ProductionLine, out strDir);
                if(!yn) { return null; }
                var filePath = string.Format("{0}\\{1}.xml", strDir, Offer.Other.Other.GetdicPlcStatus_Heat(0, type.S1_1));

                // Recorded before loading, so a missing file still leaves its path on the fixture.
                fix.strStepilePath = filePath;
                return LocalStep.GetLocalStepToFile(fix, filePath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PLCStep Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, Common.Resource.Resource.GetAnExceptionProcessStep + ":" + ex.Message);
                return null;
            }
        }
    }
}
