using System;
using Xunit;

namespace Common.Tests
{
    public class CommonBackupNextTimeTests
    {
        private static double Hours(BackupParam p)
        {
            return SystemUnit.GetTimeFromDispaly(p.GetNextBackupTime(), Unit.UnitIndex.hhmmss) / 3600000.0;
        }

        [Fact]
        public void NextBackupIsTheNearerTrigger()
        {
            DateTime now = DateTime.Now;
            Assert.Equal("--", new BackupParam { BackupTypee = BackupParam.BackupType.Free }.GetNextBackupTime());

            // an interval of an hour, last run 30 minutes ago: due in half an hour; overdue: due now
            var interval = new BackupParam { BackupTypee = BackupParam.BackupType.OnTime, OnTimeInterval = 60, LastBackupTime = now.AddMinutes(-30) };
            Assert.InRange(Hours(interval), 0.49, 0.5);
            interval.LastBackupTime = now.AddHours(-2);
            Assert.Equal(0, Hours(interval));

            // the fixed hour already served this hour today: next is the same hour tomorrow, so the interval wins
            var both = new BackupParam { BackupTypee = BackupParam.BackupType.FixedTime, FixedTime = (uint)now.Hour, LastBackupTime = now };
            Assert.InRange(Hours(both), 23 - now.Minute / 60.0 - 0.02, 24);
            both.BackupTypee |= BackupParam.BackupType.OnTime;
            both.OnTimeInterval = 60;
            Assert.InRange(Hours(both), 0.98, 1);
        }
    }
}
