// Stand-in for the event handler delegates of Tftp.Net (server requests and transfer events).
using System.Net;

namespace Tftp.Net
{
    public delegate void TftpServerEventHandler(ITftpTransfer transfer, EndPoint client);

    public delegate void TftpEventHandler(ITftpTransfer transfer);

    public delegate void TftpProgressHandler(ITftpTransfer transfer, TftpTransferProgress progress);

    public delegate void TftpErrorHandler(ITftpTransfer transfer, TftpTransferError error);
}
