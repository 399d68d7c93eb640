using System.IO;

namespace Upgrade
{
    /// <summary>
    /// Reads a file to be sent to a middle machine chunk by chunk.
    /// </summary>
    public class MyBinaryReader : BinaryReader
    {
        public MyBinaryReader(Stream input)
            : base(input)
        {
        }
    }
}
