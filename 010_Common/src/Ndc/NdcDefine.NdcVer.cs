using System;

namespace Common.Ndc
{
    public static partial class NdcDefine
    {
        /// <summary>
        /// A data file's records layout version as the log views keep it with each entry: the same
        /// number NdcFile.RealNdcVersion gives (see DataFileVersion), so the two compare and
        /// IsPlus/HasLogIndex take it as they take that number. AB800 and AB900 are the layouts of
        /// the AB800/AB900 devices, which number their log entries themselves (above DataFileVersion).
        /// </summary>
        public struct NdcVer : IEquatable<NdcVer>
        {
            public static readonly NdcVer AB800 = new NdcVer(DataFileVersion + 1);
            public static readonly NdcVer AB900 = new NdcVer(DataFileVersion + 2);

            private readonly uint _version;

            public NdcVer(uint version)
            {
                _version = version;
            }

            public static implicit operator uint(NdcVer ver)
            {
                return ver._version;
            }

            public static implicit operator NdcVer(uint version)
            {
                return new NdcVer(version);
            }

            public bool Equals(NdcVer other)
            {
                return _version == other._version;
            }

            public override bool Equals(object obj)
            {
                return obj is NdcVer && Equals((NdcVer)obj);
            }

            public override int GetHashCode()
            {
                return _version.GetHashCode();
            }

            public override string ToString()
            {
                return _version.ToString();
            }
        }
    }
}
