using System;

namespace Common
{
    public partial class BackupParam
    {
        /// <summary>
        /// The "next backup" text of a task (the WinForms backup window's column, its private
        /// GetNextBackupTime; the WPF backup list shows the same): the time until the nearer of the
        /// interval and fixed-hour triggers, "--" when neither is set. An overdue interval, or a
        /// fixed hour not yet served today, is 0.
        /// </summary>
        public string GetNextBackupTime()
        {
            if ((BackupTypee & BackupType.OnTime) == 0 && (BackupTypee & BackupType.FixedTime) == 0)
            {
                return "--";
            }
            DateTime now = DateTime.Now;
            double timeInSecond = double.MaxValue;
            if ((BackupTypee & BackupType.OnTime) != 0)
            {
                DateTime last = LastBackupTime == DateTime.MinValue ? CreateTime : LastBackupTime;
                timeInSecond = Math.Max(0, OnTimeInterval * 60 - (now - last).TotalSeconds);
            }
            double timeInSecondFix = double.MaxValue;
            if ((BackupTypee & BackupType.FixedTime) != 0)
            {
                DateTime tomorrowAtHour = new DateTime(now.Year, now.Month, now.Day, (int)FixedTime, 0, 0).AddDays(1);
                if (now.Hour == FixedTime)
                {
                    // within the hour: due now, unless the task already ran (or was made) in this hour today
                    DateTime last = LastBackupTime == DateTime.MinValue ? CreateTime : LastBackupTime;
                    timeInSecondFix = (last.DayOfYear != now.DayOfYear || last.Hour != FixedTime) ? 0 : (tomorrowAtHour - now).TotalSeconds;
                }
                else if (now.Hour > FixedTime)
                {
                    timeInSecondFix = (tomorrowAtHour - now).TotalSeconds;
                }
                else
                {
                    timeInSecondFix = (new DateTime(now.Year, now.Month, now.Day, (int)FixedTime, 0, 0) - now).TotalSeconds;
                }
            }
            return SystemUnit.SetTimeDispaly(Math.Min(timeInSecondFix, timeInSecond) * 1000, false, true);
        }
    }
}
