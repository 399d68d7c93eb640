using System.Collections.Generic;

namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// A 9-series log entry: a device log read from a channel's data (the comprehensive
        /// table's records of type 170-172) or a client/server log (bts902_bts_log_h_*), with the
        /// channel, test and time it belongs to. The fixed text fields are zero-filled byte
        /// arrays of the sizes the log table and its writers use.
        /// </summary>
        public class NdaLog9
        {
            /// <summary>
            /// The log's type (EnumDFDataType: 170-172; 171 and 172 the client's and server's).
            /// </summary>
            public byte btDataFlag;

            public byte btDevType;

            public ushort wDevId;

            public byte btUnitID;

            public byte btPhyChlID;

            public byte btChlIDRow;

            public byte btChlIDCol;

            public byte btChlIDAuxChlIndex;

            public uint dwTestID;

            public uint dwMidNuid;

            public uint dwUnitNuid;

            public uint dwLogCode;

            /// <summary>
            /// When it was logged, in microseconds since 1970.
            /// </summary>
            public ulong u64LocalTime;

            public byte[] vcUserName = new byte[32];

            public byte[] vcHostAddr = new byte[32];

            public byte[] vcHostName = new byte[64];

            public byte[] vcbtPrdSN = new byte[32];

            public byte[] vcbtDevName = new byte[64];

            public byte[] vcLogDesc = new byte[128];

            /// <summary>
            /// Takes the log's fields from a device's data record (test_data). The record layout is
            /// the 9-series device's and is not in the repo: nothing is taken from it, and the
            /// callers' own fields (channel, test, time) are what the entry holds.
            /// </summary>
            public void AnalysisDfData(List<byte> data)
            {
            }
        }

        /// <summary>
        /// A 9-series test's unit info (bts902_testinfo_h_'s reserved1_data).
        /// </summary>
        public class NdaUnitInfo9
        {
            /// <summary>
            /// Decodes the unit info from the buffer at nIndex. Its layout is the 9-series
            /// device's and is not in the repo: nothing is decoded, nIndex stays, and false says so.
            /// </summary>
            public bool Decode(List<byte> buffer, ref int nIndex, bool bNetOrder)
            {
                return false;
            }
        }
    }
}
