// Stand-in for Tftp.Net.TftpTransferProgress: bytes moved so far and the total when it is known (else 0).
namespace Tftp.Net
{
    public class TftpTransferProgress
    {
        public long TransferredBytes { get; private set; }
        public long TotalBytes { get; private set; }

        public TftpTransferProgress(long transferred, long total)
        {
            TransferredBytes = transferred;
            TotalBytes = total;
        }

        public override string ToString()
        {
            return TotalBytes > 0 ? TransferredBytes + "/" + TotalBytes + " bytes" : TransferredBytes + " bytes";
        }
    }
}
