/*
 * Exercises the middle-machine upgrade against an in-process BtsServer. The first test drives
 * UpgradeZwjClient by hand, one request at a time through backup, block upgrade and recovery,
 * checking each reply. The second uses Client.SendUpdateZwj and checks the progress events and the
 * image the server ends up holding. Replies turns the client's events into a queue, so each
 * request can wait for the reply that follows it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using Network;
using UPGRADE_ZWJ;
using Xunit;

namespace Upgrade.Tests
{
    public class ZwjUpgradeClientTests
    {
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The replies UpgradeZwjClient hands on (msg1), and its login.
        /// </summary>
        private class Replies
        {
            /// <summary>
            /// Set when svrOnline arrives; the test sends nothing until then.
            /// </summary>
            public readonly ManualResetEvent Online = new ManualResetEvent(false);
            /// <summary>
            /// BlockingCollection is safe across threads: the event handler adds and the test
            /// thread takes.
            /// </summary>
            public readonly BlockingCollection<object> Msgs = new BlockingCollection<object>();

            public void OnMsg(NetEvent e)
            {
                if (e.MsgType == NetEvent.type.svrOnline) Online.Set();
                else if (e.MsgType == NetEvent.type.msg1) Msgs.Add(e.Msg1);
            }

            /// <summary>
            /// Ask assumes one request in flight. It sends, then takes whatever msg1 comes next, so
            /// a reply of another type fails at NotNull and is not skipped. It waits at most 10
            /// seconds.
            /// </summary>
            public T Ask<T>(UpgradeZwjClient client, Packet req) where T : class
            {
                Assert.True(client.SendCmd(req));
                object reply;
                Assert.True(Msgs.TryTake(out reply, 10000), "no reply to " + req.GetType().Name);
                T t = reply as T;
                Assert.NotNull(t);
                return t;
            }
        }

        [Fact]
        public void TheMiddleMachinesFilesAreBackedUpItsImageSentInBlocksAndTheBackupReadBackWithItsCrc()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            options.Units = 1;
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                byte devType = (byte)options.DevType;
                ushort devID = (ushort)options.DevID;
                Replies replies = new Replies();
                UpgradeZwjClient client = new UpgradeZwjClient("127.0.0.1", null, 1);
                client.SvrPort = options.Port.ToString();
                client.OnLineMsg += replies.OnMsg;
                try
                {
                    Assert.True(replies.Online.WaitOne(20000));

                    // Back up: the remark names the backup, then the device-info files are listed
                    // and copied to the server piece by piece, closed by a CRC32 request.
                    replies.Ask<PacketSetRemarkInfoResp>(client, new PacketSetRemarkInfo(devType) { DevID = devID, Remark = Encoding.UTF8.GetBytes("V1") });
                    // One GUID identifies this backup and is sent in every backup and recovery
                    // request below.
                    byte[] guid = Guid.NewGuid().ToByteArray();
                    PacketGetBackupFileNameResp names = replies.Ask<PacketGetBackupFileNameResp>(client,
                        new PacketGetBackupFileName(devType) { DevID = devID, Guid = guid, FileType = (byte)UpdateDevInfo.ZwjFileType.DevInfo });
                    PacketGetBackupFileNameResp.FileInfo file = Assert.Single(names.ListFileInfo);
                    // The offset advances by the length the server returned, so the server decides
                    // the piece size, and the loop ends once the pieces add up to FileLen.
                    for (uint offset = 0; offset < file.FileLen; )
                    {
                        PacketGetZwjBackupFileResp piece = replies.Ask<PacketGetZwjBackupFileResp>(client, new PacketGetZwjBackupFile(devType)
                        { DevID = devID, Guid = guid, Offset = offset, FileLen = file.FileLen, FileName = file.FileName });
                        Assert.Equal(0, piece.Result);
                        offset += piece.FileDataLen;
                    }
                    // The CRC32 request carries no offset and closes the backup; only the reply's
                    // type is checked.
                    replies.Ask<PacketGetZwjBackupFileResp>(client, new PacketGetZwjBackupFile(devType)
                    { DevID = devID, Guid = guid, DataType = CmdDefine.DATA_TYPE.CRC32, FileLen = file.FileLen, FileName = file.FileName });

                    // Upgrade: the image goes in numbered blocks between Start and Stop.
                    byte[] image = Enumerable.Range(0, 2500).Select(i => (byte)(i * 13)).ToArray();
                    replies.Ask<PacketSetUpgradeFileResp>(client, new PacketSetUpgradeFile(devType) { DevID = devID, UpdateCmd = CmdDefine.SendStatus.Start });
                    for (ushort block = 0; block * 1000 < image.Length; block++)
                    {
                        PacketSetUpgradeFileResp resp = replies.Ask<PacketSetUpgradeFileResp>(client, new PacketSetUpgradeFile(devType)
                        { DevID = devID, UpdateCmd = CmdDefine.SendStatus.UpdateData, DataIndex = block, UpdateData = image.Skip(block * 1000).Take(1000).ToArray() });
                        // Each data block's reply echoes UpdateData as its command.
                        Assert.Equal(CmdDefine.SendStatus.UpdateData, resp.UpdateCmd);
                    }
                    replies.Ask<PacketSetUpgradeFileResp>(client, new PacketSetUpgradeFile(devType) { DevID = devID, UpdateCmd = CmdDefine.SendStatus.Stop });
                    // After Stop, the server's device must hold exactly the bytes sent in the
                    // blocks.
                    lock (server.Device)
                    {
                        Assert.Equal(image, server.Device.ZwjUpgrade.Image);
                    }

                    // Recovery: the backup's version is listed and chosen, its file read back, and
                    // the CRC32 the server gives matches the bytes read.
                    PacketGetSvrFileVersionResp versions = replies.Ask<PacketGetSvrFileVersionResp>(client, new PacketGetSvrFileVersion(devType));
                    // The only version listed is "V1", the remark set when the backup started.
                    Assert.Equal("V1", Encoding.UTF8.GetString(Assert.Single(versions.ListVersion)));
                    // A Result of 0 means the server accepted the chosen version.
                    Assert.Equal(0, replies.Ask<PacketSetCurSvrFileVersionResp>(client,
                        new PacketSetCurSvrFileVersion(devType) { DevID = devID, FileVersion = versions.ListVersion[0] }).Result);
                    PacketGetSvrBackupFileNameResp svrNames = replies.Ask<PacketGetSvrBackupFileNameResp>(client, new PacketGetSvrBackupFileName(devType) { DevID = devID });
                    PacketGetBackupFileNameResp.FileInfo svrFile = Assert.Single(svrNames.ListFileInfo);
                    Assert.Equal(file.FileName, svrFile.FileName);
                    List<byte> content = new List<byte>();
                    // Each request asks from content.Count and the reply's Offset must match it,
                    // so pieces arrive in order with no gap or overlap.
                    while (content.Count < svrFile.FileLen)
                    {
                        PacketGetSvrBackupFileResp piece = replies.Ask<PacketGetSvrBackupFileResp>(client, new PacketGetSvrBackupFile(devType)
                        { DevID = devID, Guid = guid, Offset = (uint)content.Count, FileLen = svrFile.FileLen, FileName = svrFile.FileName });
                        Assert.Equal((uint)content.Count, piece.Offset);
                        content.AddRange(piece.FileData);
                    }
                    PacketGetSvrBackupFileResp crc = replies.Ask<PacketGetSvrBackupFileResp>(client, new PacketGetSvrBackupFile(devType)
                    { DevID = devID, Guid = guid, DataType = CmdDefine.DATA_TYPE.CRC32, FileLen = svrFile.FileLen, FileName = svrFile.FileName });
                    // The CRC is computed locally over the reassembled bytes and compared with the
                    // first four bytes of the server's CRC reply, read in machine byte order.
                    Crc32 mine = new Crc32();
                    mine.CalcCrc32(content.ToArray(), 0);
                    Assert.Equal(mine.Get(), BitConverter.ToUInt32(crc.FileData, 0));
                    // The read-back text holds this device's SN, which shows the file is the
                    // device-info backup of this device.
                    Assert.Contains("SN=" + server.Device.SN, Encoding.ASCII.GetString(content.ToArray()));
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        [Fact]
        public void TheDirectUpgradeSendsTheImageInBlocksReportingEachBlocksProgress()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            options.Units = 1;
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                ManualResetEvent devList = new ManualResetEvent(false);
                ManualResetEvent done = new ManualResetEvent(false);
                List<int> progress = new List<int>();
                // For SendUpdateZwj, Msg1 must be 0, Msg2 is the progress so far and Msg3 the
                // total; the run is done once Msg2 reaches Msg3.
                client.OnLineMsg += e =>
                {
                    if (e.MsgType == NetEvent.type.updateChlMap)
                    {
                        devList.Set();
                    }
                    else if (e.MsgType == NetEvent.type.SendUpdateZwj)
                    {
                        Assert.Equal(0u, Convert.ToUInt32(e.Msg1));
                        progress.Add(Convert.ToInt32(e.Msg2));
                        if (Convert.ToInt32(e.Msg2) >= Convert.ToInt32(e.Msg3))
                        {
                            done.Set();
                        }
                    }
                };
                try
                {
                    client.Start();
                    Assert.True(devList.WaitOne(20000));
                    byte[] image = Enumerable.Range(0, 2500).Select(i => (byte)(i * 3)).ToArray();
                    // The image is handed to the client, which splits it into blocks itself; this
                    // test sends no packets by hand.
                    client.SendUpdateZwj((byte)options.DevType, (ushort)options.DevID, image);

                    Assert.True(done.WaitOne(20000));
                    // Three blocks of at most 1000 bytes, then the end, which the server answers
                    // by giving the middle machine the whole image.
                    Assert.Equal(new List<int> { 0, 1, 2, 3 }, progress.Take(4));
                    byte[] given = null;
                    // Polls up to 50 times every 100 ms, about 5 seconds, because the image
                    // reaches the device only after the end is answered and may land after the
                    // last progress event.
                    for (int i = 0; i < 50 && given == null; i++)
                    {
                        Thread.Sleep(100);
                        lock (server.Device)
                        {
                            given = server.Device.ZwjUpgrade.Image;
                        }
                    }
                    // The whole 2500-byte image must arrive unchanged.
                    Assert.Equal(image, given);
                }
                finally
                {
                    client.Dispose();
                }
            }
        }
    }
}
