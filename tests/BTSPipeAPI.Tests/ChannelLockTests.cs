/*
 * Saves a channel lock to disk with ChlLock and loads it back two ways: as whole ChlLock records,
 * and as (locked, reason) pairs keyed by unit and channel. It puts the whole record on a Channel
 * and checks that an inquire response, encoded and decoded through PacketBase, reports the
 * channel's work status as lock. The server address carries a GUID, so the lock files belong to
 * this run only, and the finally block deletes every file under LockDir that starts with it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using BTS.PipeAPI;
using Common;
using Xunit;

namespace BTSPipeAPI.Tests
{
    public class ChannelLockTests
    {
        [Fact]
        public void ASavedLockReachesTheChannelWholeAndAsThePairTheOtherCallersKeep()
        {
            string ip = "127.0.0.1-" + Guid.NewGuid().ToString("N");
            ChlLock saved = new ChlLock { DevType = DevType.type.BTS, DevID = 3, UnitID = 1, ChlID = 4, Locked = true, LockReason = "cell swollen", UserName = "op" };
            ChlLock.SaveLock(ip, new List<ChlLock> { saved });
            try
            {
                // Both dictionaries use the same key, unit and channel packed into one uint by
                // MakeUint32.
                uint key = ValueValidate.MakeUint32(1, 4);
                Dictionary<uint, ChlLock> whole = ChlLock.LoadLockedDic(ip, (byte)DevType.type.BTS, 3);
                Dictionary<uint, Tuple<bool, string>> pairs = ChlLock.LoadLockedDic(ip, (byte)DevType.type.BTS, 3);
                Assert.Equal(Tuple.Create(true, "cell swollen"), pairs[key]);

                // As the API does before it answers: the channel takes its saved lock whole.
                Channel chl = new Channel { SvrIP = ip, DevType = DevType.type.BTS, DevID = 3, UnitID = 1, ChlID = 4 };
                chl.LockInfo = whole[key];
                Assert.Equal("op", chl.LockInfo.UserName);

                PacketInquireResp resp = new PacketInquireResp();
                resp.ListChl.Add(Tuple.Create(chl, 0, ""));
                PacketBase answer = new PacketBase();
                // Encoding and then decoding through PacketBase gives the answer as XML, the form
                // a caller receives.
                answer.Decode(resp.Encode());
                Assert.Equal("lock", answer.XmlDoc.SelectSingleNode("/bts/list/inquire").Attributes["workstatus"].Value);
            }
            finally
            {
                // Deleting by the address prefix removes the files this test wrote and nothing
                // from other runs.
                foreach (string file in Directory.GetFiles(ChlLock.LockDir, ip + "_*"))
                {
                    File.Delete(file);
                }
            }
        }
    }
}
