// Stand-in for Google.ProtocolBuffers.UninitializedMessageException of the protobuf-csharp-port runtime: thrown
// by Build() when a required field of the message is not set.
using System;

namespace Google.ProtocolBuffers
{
    public sealed class UninitializedMessageException : Exception
    {
        public UninitializedMessageException(IMessageLite message)
            : base("Message " + message.GetType().Name + " is missing required fields")
        {
        }

        public InvalidProtocolBufferException AsInvalidProtocolBufferException()
        {
            return new InvalidProtocolBufferException(Message, this);
        }
    }
}
