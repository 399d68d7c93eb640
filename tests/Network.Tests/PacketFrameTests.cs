/*
 * Checks a stop command for channels 3 and 7 by encoding it into a frame and reading that frame
 * back, along with a busy reply to it. Each test builds its frame with the real encoder and then
 * inspects the bytes through the static Packet readers. The same bytes are then decoded by a fresh
 * PacketPlus or PacketPlusResp. The shape test and the refusal test share the StopFrame builder,
 * so every test starts from the same bytes.
 */
using System.Collections.Generic;
using BTSPLUS;
using Network;
using Xunit;

namespace Network.Tests
{
    /// <summary>
    /// The frame every packet between client and server travels in: eight 0xFF bytes, the
    /// little-endian length at offset 10, 0x5A at the end; replies carry 0x8000 | the request.
    /// </summary>
    public class PacketFrameTests
    {
        /// <summary>
        /// Builds a fresh frame on every call, so a test can corrupt its copy without affecting
        /// another test; DevType 30 and DevID 1 are the values the decode test expects back.
        /// </summary>
        private static byte[] StopFrame()
        {
            TPacketStop stop = TPacketStop.CreateBuilder().AddChNo(3).AddChNo(7).Build();
            PacketPlus packet = new PacketPlus((ushort)NetSvrCmd.TPlusCmdStop, stop);
            packet.DevType = 30;
            packet.DevID = 1;
            List<byte> data = new List<byte>();
            packet.Encode(data);
            return data.ToArray();
        }

        [Fact]
        public void StopCommandCrossesTheWireInItsFrame()
        {
            byte[] frame = StopFrame();

            for (int i = 0; i < 8; i++)
            {
                Assert.Equal(0xFF, frame[i]);
            }
            Assert.Equal(frame.Length, Packet.GetMsgLenFromData(frame));
            Assert.Equal(0x5A, frame[frame.Length - 1]);
            // The one-byte command field reads 127 for a Plus packet, while the extended field
            // holds the Plus command itself.
            Assert.Equal(127, Packet.GetCmdFromData(frame));
            Assert.Equal((ushort)NetSvrCmd.TPlusCmdStop, Packet.GetCmdPlusExFromData(frame));

            // The receiver only knows how to turn the payload into a TPacketStop through the
            // ParseProto handler, so the handler must be subscribed before Decode is called.
            PacketPlus received = new PacketPlus(0);
            received.ParseProto += TPacketStop.ParseFrom;
            // A successful Decode returns the number of bytes it consumed, which must be the whole
            // frame.
            Assert.Equal(frame.Length, received.Decode(frame));
            Assert.Equal(30, received.DevType);
            Assert.Equal(1, received.DevID);
            Assert.Equal(new uint[] { 3, 7 }, ((TPacketStop)received.Proto).ChNoList);
        }

        [Fact]
        public void FrameWithoutItsEndByteOrWithAWrongLengthIsRefused()
        {
            byte[] noTail = StopFrame();
            noTail[noTail.Length - 1] = 0x00;
            // A negative result from Decode means the frame was refused.
            Assert.True(new PacketPlus(0).Decode(noTail) < 0);

            byte[] shortLength = StopFrame();
            // Lowering the length byte at offset 10 by one makes the declared length one short of
            // the real frame, and Decode refuses it even though the end byte is intact.
            shortLength[10]--;
            Assert.True(new PacketPlus(0).Decode(shortLength) < 0);
        }

        [Fact]
        public void ReplyNamesItsRequestWithTheHighBitAndCarriesTheResult()
        {
            // The reply passes no payload; it carries only the high-bit command and the result.
            PacketPlusResp resp = new PacketPlusResp((ushort)(0x8000 | (ushort)NetSvrCmd.TPlusCmdStop), null);
            resp.ResultEx = (uint)Packet.TError.Busy;
            List<byte> data = new List<byte>();
            resp.Encode(data);
            byte[] frame = data.ToArray();

            // The raw extended command keeps the 0x8000 bit, while GetCmdPlusExFromData gives back
            // the plain request command.
            Assert.Equal(0x8000 | (int)NetSvrCmd.TPlusCmdStop, Packet.GetCmdExFromData(frame));
            Assert.Equal((ushort)NetSvrCmd.TPlusCmdStop, Packet.GetCmdPlusExFromData(frame));
            PacketPlusResp received = new PacketPlusResp(0);
            Assert.True(received.Decode(frame) > 0);
            Assert.Equal((uint)Packet.TError.Busy, received.ResultEx);
        }
    }
}
