/*
 * Drives an OnLineEx subclass against a bare TcpListener on loopback; the test plays the server by
 * writing raw bytes to the accepted stream. RecordingLink records the command of each frame its
 * handlers receive and releases a semaphore once per frame, so a test can wait for exact frame
 * counts and then compare the recorded order. Frame builds the bytes of one PacketPlus carrying a
 * TPacketStop message, and its channel count changes the frame's length. Each test starts the
 * link, accepts its connection, acts on the stream, and disposes the link before stopping the
 * listener.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BTSPLUS;
using Common;
using Network;
using Xunit;

namespace Network.Tests
{
    /// <summary>
    /// The client's receive path (OnLine's socket loop and OnLineEx.OnReceive): bytes from the
    /// server are cut into whole frames however TCP delivers them, and each frame reaches the
    /// handler its command byte picks.
    /// </summary>
    public class OnLineReceiveTests
    {
        /// <summary>
        /// A connection that records each frame handed to it and takes it off the buffer, as
        /// Client.OnRespEx does.
        /// </summary>
        private class RecordingLink : OnLineEx
        {
            /// <summary>
            /// Commands in the order their frames reached the handlers; the tests compare it after
            /// the link is disposed.
            /// </summary>
            public readonly List<ushort> Received = new List<ushort>();
            /// <summary>
            /// Starts at 0 and is released once per frame, so each successful Wait stands for
            /// exactly one frame.
            /// </summary>
            public readonly SemaphoreSlim Arrived = new SemaphoreSlim(0);

            public RecordingLink(int port)
                : base("127.0.0.1", DevType.type.PC, null, 0, false)
            {
                // The server port is set after the base constructor runs and before Start is
                // called.
                SvrPort = port.ToString();
            }

            protected override void OnResp(byte btCmd, List<byte> listRecBuf)
            {
                Take(btCmd, listRecBuf);
            }

            protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
            {
                Take(sCmd, listRecBuf);
            }

            private void Take(ushort cmd, List<byte> listRecBuf)
            {
                // Removes from the head of the buffer the byte count that Packet.GetMsgLenFromData
                // reports for the frame there. Bytes of a following frame stay in place.
                listRecBuf.RemoveRange(0, Packet.GetMsgLenFromData(listRecBuf));
                // Locked because frames are handled while the test thread is blocked in
                // Arrived.Wait, so the handler runs on another thread.
                lock (Received)
                {
                    Received.Add(cmd);
                }
                // Released only after the command is recorded, so a waiter that wakes finds it in
                // Received.
                Arrived.Release();
            }

            /// <summary>
            /// Left empty so the link does no resend, heartbeat or connect-time work in these
            /// tests; FailingOnceLink overrides ResendCmd again.
            /// </summary>
            protected override void ResendCmd()
            {
            }

            protected override void SendCmdHeartBeat()
            {
            }

            protected override void OnConnectSuccess()
            {
            }
        }

        /// <summary>
        /// Encodes one PacketPlus with cmd as its command and a TPacketStop body listing the given
        /// channel numbers. With one, two and three channels the test frames below differ in
        /// length.
        /// </summary>
        private static byte[] Frame(NetSvrCmd cmd, params uint[] channels)
        {
            TPacketStop.Builder stop = TPacketStop.CreateBuilder();
            foreach (uint ch in channels)
            {
                stop.AddChNo(ch);
            }
            PacketPlus packet = new PacketPlus((ushort)cmd, stop.Build());
            List<byte> data = new List<byte>();
            packet.Encode(data);
            return data.ToArray();
        }

        /// <summary>
        /// Two frames in one write must give two handler calls. A frame split across two writes
        /// must give one call, and only once its second half arrives.
        /// </summary>
        [Fact]
        public void FramesAreCutOutOfTheStreamHoweverTheyArrive()
        {
            byte[] first = Frame(NetSvrCmd.TPlusCmdStop, 1);
            byte[] second = Frame(NetSvrCmd.TPlusCmdContinue, 2, 3);
            byte[] third = Frame(NetSvrCmd.TPlusCmdStop, 4, 5, 6);

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            RecordingLink link = new RecordingLink(port);
            try
            {
                link.Start();
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    NetworkStream stream = server.GetStream();
                    // Two frames in one write, then a third split in two writes.
                    List<byte> both = new List<byte>(first);
                    both.AddRange(second);
                    stream.Write(both.ToArray(), 0, both.Count);
                    stream.Flush();
                    // One wait for each of the two frames in the combined write.
                    Assert.True(link.Arrived.Wait(5000));
                    Assert.True(link.Arrived.Wait(5000));

                    // half is the integer half of the frame length; for a length of 31 the two
                    // writes would carry 15 and 16 bytes.
                    int half = third.Length / 2;
                    stream.Write(third, 0, half);
                    stream.Flush();
                    // No frame may be handed on while only the first half is buffered; 300 ms
                    // gives a wrong early call time to show.
                    Assert.False(link.Arrived.Wait(300));
                    stream.Write(third, half, third.Length - half);
                    stream.Flush();
                    Assert.True(link.Arrived.Wait(5000));
                }
            }
            finally
            {
                link.Dispose();
                listener.Stop();
            }

            // The commands must come out in the order written: stop, continue, stop.
            Assert.Equal(new List<ushort> { (ushort)NetSvrCmd.TPlusCmdStop, (ushort)NetSvrCmd.TPlusCmdContinue, (ushort)NetSvrCmd.TPlusCmdStop }, link.Received);
        }

        /// <summary>
        /// Twenty zero bytes written ahead of a frame must not stop that frame from reaching the
        /// handler once.
        /// </summary>
        [Fact]
        public void BytesBeforeAFrameAreDroppedAndTheFrameStillArrives()
        {
            byte[] frame = Frame(NetSvrCmd.TPlusCmdStop, 7);
            List<byte> data = new List<byte>(new byte[20]);
            data.AddRange(frame);

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            RecordingLink link = new RecordingLink(((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                link.Start();
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    server.GetStream().Write(data.ToArray(), 0, data.Count);
                    Assert.True(link.Arrived.Wait(5000));
                }
            }
            finally
            {
                link.Dispose();
                listener.Stop();
            }

            // Exactly one command is recorded, so the leading bytes produced no frame of their
            // own.
            Assert.Equal(new List<ushort> { (ushort)NetSvrCmd.TPlusCmdStop }, link.Received);
        }

        /// <summary>
        /// After the server shuts down and closes its side, the link must connect to the same
        /// listener again.
        /// </summary>
        [Fact]
        public void AConnectionTheServerClosesIsMadeAgain()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            RecordingLink link = new RecordingLink(((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                link.Start();
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    server.Client.Shutdown(SocketShutdown.Both);
                }
                // This second accept completes only if the link opens a new connection within 5 s.
                var again = listener.AcceptTcpClientAsync();
                Assert.True(again.Wait(5000), "the client did not connect again");
                again.Result.Close();
            }
            finally
            {
                link.Dispose();
                listener.Stop();
            }
        }

        /// <summary>
        /// A connection whose first resend throws.
        /// </summary>
        private class FailingOnceLink : RecordingLink
        {
            /// <summary>
            /// Set just before the first resend throws, so the test can tell that the resend ran.
            /// </summary>
            public readonly ManualResetEventSlim Failed = new ManualResetEventSlim();

            public FailingOnceLink(int port)
                : base(port)
            {
            }

            protected override void ResendCmd()
            {
                if (!Failed.IsSet)
                {
                    // Later calls find the event already set and return without throwing.
                    Failed.Set();
                    throw new InvalidOperationException("the first resend fails");
                }
            }
        }

        /// <summary>
        /// A ResendCmd that throws must not stop the link from reconnecting once the server closes.
        /// </summary>
        [Fact]
        public void APassOfTheLinkThatThrowsDoesNotEndItsReconnects()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            FailingOnceLink link = new FailingOnceLink(((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                link.Start();
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    // The connection is closed only after the failing resend has run, so the
                    // reconnect must follow the exception.
                    Assert.True(link.Failed.Wait(5000), "no resend");
                    server.Client.Shutdown(SocketShutdown.Both);
                }
                var again = listener.AcceptTcpClientAsync();
                Assert.True(again.Wait(5000), "the client did not connect again");
                again.Result.Close();
            }
            finally
            {
                link.Dispose();
                listener.Stop();
            }
        }
    }
}
