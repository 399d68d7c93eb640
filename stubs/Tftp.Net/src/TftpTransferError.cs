// Stand-in for Tftp.Net.TftpTransferError: why a transfer failed (an error packet from the peer, a timeout or an
// exception), as text.
namespace Tftp.Net
{
    public class TftpTransferError
    {
        private readonly string _text;

        public TftpTransferError(string text)
        {
            _text = text;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
