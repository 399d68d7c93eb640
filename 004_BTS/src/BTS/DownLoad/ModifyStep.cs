/*
 * Extends Step with three extra values, a list index, a step number and a total sequence number,
 * which callers set and read through properties with no checks or derived logic.
 */
namespace BTS.DownLoad
{
    using Common;

    /// <summary>
    /// 修改工步类
    /// </summary>
    public class ModifyStep : Step
    {        
        /// <summary>
        /// 修改工步步次在List中的索引
        /// </summary>
        private int _modifyIndex;
        /// <summary>
        /// 修改工步步次号
        /// </summary>
        private ushort _modifyStepID;
        /// <summary>
        /// 修改工步总序列号
        /// </summary>
        private uint _maxSeqID;

        /// <summary>
        /// 修改工步步次在List中的索引
        /// </summary>
        public int ModifyIndex
        {
            get
            {
                return _modifyIndex;
            }
            // The index is stored as given; nothing here checks it against any list's bounds, so a
            // negative or too large value is kept.
            set
            {
                _modifyIndex = value;
            }
        }
                /// <summary>
        /// 修改工步步次号
        /// </summary>
        public ushort ModifyStepID
        {
            get
            {
                return _modifyStepID;
            }
            // The ushort type limits the step number to 0 through 65535.
            set
            {
                _modifyStepID = value;
            }
        }

        /// <summary>
        /// 修改工步通道总序列号
        /// </summary>
        public uint MaxSeqID
        {
            get
            {
                return _maxSeqID;
            }
            // Stored unchanged; the uint type limits it to 0 through 4294967295.
            set
            {
                _maxSeqID = value;
            }
        }

    }

}
