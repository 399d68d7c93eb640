using System.Collections.Generic;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// One batch of a 9-series channel's DF records to download: the record size, the range
        /// of sequence numbers, and the tables (bts902_data_df_blob_*) the range lies in, in the
        /// order they were added.
        /// </summary>
        public class DownloadDfTask
        {
            public uint DfSize { get; private set; }

            public uint Min { get; private set; }

            public uint Max { get; private set; }

            public List<string> ListTableName { get; } = new List<string>();

            /// <summary>
            /// A task begun at a sequence number; its end and tables come with SetMax and
            /// SetTableName.
            /// </summary>
            public DownloadDfTask(uint nDfSize, uint nMin)
            {
                DfSize = nDfSize;
                Min = nMin;
                Max = nMin;
            }

            public DownloadDfTask(uint nDfSize, uint nMin, uint nMax, string strTableName)
                : this(nDfSize, nMin)
            {
                SetMax(nMax);
                SetTableName(strTableName);
            }

            public void SetMax(uint nMax)
            {
                Max = nMax;
            }

            /// <summary>
            /// Adds a table the range lies in (once).
            /// </summary>
            public void SetTableName(string strTableName)
            {
                if (!string.IsNullOrEmpty(strTableName) && !ListTableName.Contains(strTableName))
                {
                    ListTableName.Add(strTableName);
                }
            }
        }

        /// <summary>
        /// One block of downloaded DF records: the records whose sequence numbers fall into the
        /// block (at most MaxNum records of BlockSize bytes), kept by sequence number; a record
        /// that comes again replaces the one before.
        /// </summary>
        public class BlockDfData
        {
            public uint BlockIndex { get; private set; }

            public uint BlockSize { get; private set; }

            public uint MaxNum { get; private set; }

            /// <summary>
            /// The block's records by sequence number.
            /// </summary>
            public SortedDictionary<uint, byte[]> DicData { get; } = new SortedDictionary<uint, byte[]>();

            public BlockDfData(uint nBlockIndex, uint nBlockSize, uint nMaxNum)
            {
                BlockIndex = nBlockIndex;
                BlockSize = nBlockSize;
                MaxNum = nMaxNum;
            }

            public void AddData(uint nSeq, byte[] data)
            {
                DicData[nSeq] = data;
            }
        }
    }
}
