namespace AutoLine
{
    using System.IO;
    using Common;

    /// <summary>
    /// Loading a fixture's step file, written from its callers (no engine file declares it).
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The step (recipe) in the step file strFilePath, with the file's name as its
        /// StepFileName; null, with the fixture's error set and shown, when the file is missing or
        /// does not load. When strFilePath is a folder (the local step folders GetLocalStep
        /// passes), the fixture's file in it is taken (GetLocalStepFilePath). The path loaded is
        /// kept on the fixture (StepFilePath).
        /// </summary>
        public Step GetStepInFolder(FixtureStatus fix, string strFilePath)
        {
            if (!string.IsNullOrWhiteSpace(strFilePath) && Directory.Exists(strFilePath))
            {
                string strMsg = string.Empty;
                string strFile = GetLocalStepFilePath(fix, strFilePath, ref strMsg);
                if (string.IsNullOrWhiteSpace(strFile))
                {
                    fix.Errorr = string.Format("{0}: {1}", Common.Resource.Resource.FailedGetStepNotExist, strMsg);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return null;
                }
                strFilePath = strFile;
            }
            if (string.IsNullOrWhiteSpace(strFilePath) || !File.Exists(strFilePath))
            {
                fix.Errorr = string.Format("{0}: {1}", Common.Resource.Resource.FailedGetStepNotExist, strFilePath);
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return null;
            }

            Step step = new XmlStep().LoadFile(strFilePath, _sysConfig.sysSet.ByteCodePath);
            if (step == null)
            {
                fix.Errorr = Common.Resource.Resource.IFactory0LogMES1 + ":" + XmlStep.ErrCode;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return null;
            }

            step.StepFileName = Path.GetFileName(strFilePath);
            fix.StepFilePath = strFilePath;
            return step;
        }

        /// <summary>
        /// The step in strFilePath and the fixture's advanced protection (GetStepAtlPrt: formation
        /// or capacity parameters of its first device), which the caller merges into each
        /// channel's step; null when either does not load.
        /// </summary>
        public Step GetStepInFolder(FixtureStatus fix, string strFilePath, out StepAtlPrt prt)
        {
            prt = null;
            Step step = GetStepInFolder(fix, strFilePath);
            if (step == null)
            {
                return null;
            }

            prt = GetStepAtlPrt(fix);
            if (prt == null)
            {
                return null;
            }

            return step;
        }
    }
}
