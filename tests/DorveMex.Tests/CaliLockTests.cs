/*
 * Checks the lock and command ID that CaliLockManagement hands out. An unlock posted 100 ms later
 * for that ID ends StartLock early, and StartLock then returns false. A wait with no unlock runs
 * its full timeout and returns true. The same lock object is handed out again with a new ID.
 */
using System.Threading.Tasks;
using DorveMex.BLL;
using Xunit;

namespace DorveMex.Tests
{
    public class CaliLockTests
    {
        [Fact]
        public void ReplyReleasesTheWaitingCommandAndAMissingReplyTimesOut()
        {
            CaliLockManagement locks = new CaliLockManagement();

            int cmdID;
            CaliLock caliLock = locks.GetCaliLock(out cmdID);
            Task.Delay(100).ContinueWith(t => locks.CaliCmdThread_UnLock(cmdID));
            Assert.False(caliLock.StartLock(5000));

            int cmdID2;
            CaliLock caliLock2 = locks.GetCaliLock(out cmdID2);
            Assert.Same(caliLock, caliLock2);
            Assert.NotEqual(cmdID, cmdID2);
            Assert.True(caliLock2.StartLock(100));
        }
    }
}
