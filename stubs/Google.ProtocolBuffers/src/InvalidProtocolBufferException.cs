// Stand-in for Google.ProtocolBuffers.InvalidProtocolBufferException of the protobuf-csharp-port runtime:
// thrown when the bytes read are not a valid encoding.
using System.IO;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// TruncatedMessage here gives only the first sentence of the runtime's text, which goes on to
    /// blame truncated input or a misreported embedded length.
    /// </summary>
    public class InvalidProtocolBufferException : IOException
    {
        public InvalidProtocolBufferException(string message)
            : base(message)
        {
        }

        public InvalidProtocolBufferException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        public static InvalidProtocolBufferException InvalidTag()
        {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }

        public static InvalidProtocolBufferException TruncatedMessage()
        {
            return new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly in the middle of a field.");
        }

        public static InvalidProtocolBufferException InvalidEndTag()
        {
            return new InvalidProtocolBufferException("Protocol message end-group tag did not match expected tag.");
        }
    }
}
