using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Reads a step file a C-Lab system hands over to start (its path comes with the start
    /// command). The file is a step file of this client's own form (XmlStep.LoadStepFileForC_Lab).
    /// _strErr holds why the last load failed (empty: it did not).
    /// </summary>
    public static class XmlStepCLab
    {
        public static string _strErr = string.Empty;

        /// <summary>
        /// The step file at path; a file that does not load gives an empty step file and the
        /// reason in _strErr. The CCCV steps that name no current range get the channel's
        /// (listStepRange, Step.SetCCCVRange).
        /// </summary>
        public static Step Load(string path, List<float> listStepRange, SysConfigParam sysConfig)
        {
            _strErr = string.Empty;
            Step step = XmlStep.LoadStepFileForC_Lab(path);
            if (step == null)
            {
                _strErr = string.IsNullOrWhiteSpace(XmlStep.ErrCode) ? path : XmlStep.ErrCode;
                return new Step();
            }
            step.SetCCCVRange(sysConfig == null ? null : sysConfig.sysSet, listStepRange);
            return step;
        }
    }
}
