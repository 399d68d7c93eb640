// Stand-in for Tftp.Net.TftpErrorPacket: a TFTP error (code and message) and the standard errors of RFC 1350.
namespace Tftp.Net
{
    public class TftpErrorPacket
    {
        /// <summary>
        /// Only three standard errors exist here; Tftp.Net's class also defines DiskFull,
        /// IllegalOperation and others.
        /// </summary>
        public static readonly TftpErrorPacket FileNotFound = new TftpErrorPacket(1, "File not found");
        public static readonly TftpErrorPacket AccessViolation = new TftpErrorPacket(2, "Access violation");
        public static readonly TftpErrorPacket FileAlreadyExists = new TftpErrorPacket(6, "File already exists");

        public ushort ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }

        public TftpErrorPacket(ushort errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public override string ToString()
        {
            return ErrorCode + " - " + ErrorMessage;
        }
    }
}
