using System;

namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// The records layout version the file's head gives.
        /// </summary>
        public uint HeadVersion
        {
            get { return _head._Version; }
        }
    }
}
