using System;

namespace Common.Ndc
{
    /// <summary>
    /// The keys NdcFile.Seek takes to go to a record counted from the file's start. A data file here keeps a
    /// record's status (step, current, voltage ...) and its temperature in the one main-channel record, so both
    /// seek the main channel (key 0, see AuxKey).
    /// </summary>
    public static class NdcProc
    {
        public const int SEEK_FROM_START_BY_STATUS = 0;

        public const int SEEK_FROM_START_BY_TEMP = 0;
    }
}
