using System;

namespace Common
{
    /// <summary>
    /// A download task the step files of a test are fetched for (DownloadStepGuidFileManager): it
    /// is told each time the fetch moves on, and when every file is there.
    /// </summary>
    public interface IStepDownloadGuidFile
    {
        void DownloadHeartBeat();

        void DownloadGuidFinish();
    }
}
