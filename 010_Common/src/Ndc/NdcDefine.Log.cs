using System;

namespace Common.Ndc
{
    public static partial class NdcDefine
    {
        /// <summary>
        /// The newest records layout of the data files kept here (NdaFile's version 29); the
        /// server's own log-indexed and Plus layouts are numbered above it.
        /// </summary>
        public const uint DataFileVersion = 29;

        /// <summary>
        /// Whether a file of this layout version numbers its log entries itself, so that they
        /// need no merging by record, time and code.
        /// </summary>
        public static bool HasLogIndex(uint version)
        {
            return version > DataFileVersion;
        }

        /// <summary>
        /// Whether a file of this layout version is a Plus device's (log times written in the
        /// server's time zone).
        /// </summary>
        public static bool IsPlus(uint version)
        {
            return version > DataFileVersion;
        }
    }
}
