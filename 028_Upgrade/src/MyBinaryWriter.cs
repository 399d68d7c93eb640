using System.IO;

namespace Upgrade
{
    /// <summary>
    /// Writes the chunks of a file received from a middle machine at their own offsets.
    /// </summary>
    public class MyBinaryWriter : BinaryWriter
    {
        public MyBinaryWriter(Stream output)
            : base(output)
        {
        }

        /// <summary>
        /// Moves to an offset that may lie past 2 GB (the offsets come unsigned from the device).
        /// </summary>
        public long Seek(long offset, SeekOrigin origin)
        {
            Flush();
            return OutStream.Seek(offset, origin);
        }
    }
}
