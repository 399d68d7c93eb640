using System;

namespace Common
{
    /// <summary>
    /// A window that shows a step while the step's files are downloaded: it is told to refresh
    /// the step when a download finishes.
    /// </summary>
    public interface IStepDownloadStepGuidFile
    {
        void RefreshDisplayStep(object step);
    }
}
