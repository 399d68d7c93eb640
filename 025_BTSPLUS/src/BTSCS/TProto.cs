using System.IO;

namespace BTSCS
{
    //------------------------------------------------------------------------------
    // Proto文件定义
    //------------------------------------------------------------------------------
	public interface ProtoInterface
	{
        /// <summary>
        /// Expected to equal the number of bytes WriteTo emits, so a caller can size a buffer or a
        /// length prefix from it.
        /// </summary>
        int SerializedSize { get; }
        int DevType { get; }
        int DevID { get; }
        int UnitID { get; }

        /// <summary>
        /// Writes the encoded message to output. The caller keeps ownership of the stream.
        /// </summary>
        void WriteTo(Stream output);
	}
	//通用结果申明
    public interface ProtoRespInterface
    {
        int SerializedSize { get; }
        int DevType { get; }
        int DevID { get; }
        int UnitID { get; }
        /// <summary>
        /// The result code that sets a response apart from a request carrying the same addressing
        /// fields.
        /// </summary>
        int Result { get; }

        void WriteTo(Stream output);
    }
}
