using System;

namespace Common
{
    /// <summary>
    /// The "next backup" text of a task, as the WinForms BackupWnd shows it in its list (there a
    /// private method of the window; the WPF backup list reads it from the task).
    /// </summary>
    public partial class BackupParam
    {
        /// <summary>
        /// Text for the "next backup" column: seconds until the earlier of the interval and
        /// fixed-hour triggers, formatted in ms. Returns "--" when neither flag is set. Both values
        /// start at double.MaxValue so that a trigger that is not set never wins Math.Min.
        /// </summary>
        public string GetNextBackupTime()
        {
            BackupParam task = this;
            if ((task.BackupTypee & BackupParam.BackupType.OnTime) == 0 &&
                (task.BackupTypee & BackupParam.BackupType.FixedTime) == 0)
            {
                return "--";
            }

            double timeInSecond = double.MaxValue;

            if ((task.BackupTypee & BackupParam.BackupType.OnTime) != 0)
            {

                if (task.LastBackupTime == DateTime.MinValue)
                {
                    timeInSecond = (DateTime.Now - task.CreateTime).TotalSeconds;
                }
                else
                {
                    timeInSecond = (DateTime.Now - task.LastBackupTime).TotalSeconds;
                }
                // Example: interval 60 min, last backup 30 min ago, gives 3600 - 1800 = 1800 s. An
                // overdue task shows 0, not a negative value.
                timeInSecond = task.OnTimeInterval * 60 - timeInSecond;
                if (timeInSecond < 0)
                {
                    timeInSecond = 0;
                }
            }

            double timeInSecondFix = double.MaxValue;
            if ((task.BackupTypee & BackupParam.BackupType.FixedTime) != 0)
            {
                // Inside the fixed hour, 0 means due now. When the hour has already been used
                // today, the value is the time until the same hour tomorrow. Example: FixedTime 9,
                // now 09:10 and already done, gives 23 h 50 min.
                if (DateTime.Now.Hour == task.FixedTime)
                {
                    if (task.LastBackupTime == DateTime.MinValue)
                    {
                        if (task.CreateTime.DayOfYear != DateTime.Now.DayOfYear)
                        {
                            timeInSecondFix = 0;
                        }
                        else
                        {
                            if (task.CreateTime.Hour != task.FixedTime)
                            {
                                timeInSecondFix = 0;
                            }
                            else
                            {
                                DateTime tempTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)task.FixedTime, 0, 0);
                                tempTime = tempTime.AddDays(1);
                                timeInSecondFix = (tempTime - DateTime.Now).TotalSeconds;
                            }
                        }
                    }
                    else
                    {
                        if (task.LastBackupTime.DayOfYear != DateTime.Now.DayOfYear)
                        {
                            timeInSecondFix = 0;
                        }
                        else
                        {
                            if (task.LastBackupTime.Hour != task.FixedTime)
                            {
                                timeInSecondFix = 0;
                            }
                            else
                            {
                                DateTime tempTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)task.FixedTime, 0, 0);
                                tempTime = tempTime.AddDays(1);
                                timeInSecondFix = (tempTime - DateTime.Now).TotalSeconds;
                            }
                        }
                    }
                }
                else if (DateTime.Now.Hour > task.FixedTime)
                {
                    DateTime tempTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)task.FixedTime, 0, 0);
                    tempTime = tempTime.AddDays(1);
                    timeInSecondFix = (tempTime - DateTime.Now).TotalSeconds;
                }
                else
                {
                    // Before the hour today. Example: FixedTime 9 at 07:30 gives 5400 s.
                    timeInSecondFix = (new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)task.FixedTime, 0, 0) - DateTime.Now).TotalSeconds;
                }
            }
            // The nearer of the two triggers is shown.
            timeInSecond = Math.Min(timeInSecondFix, timeInSecond);
            
            return Common.SystemUnit.SetTimeDispaly(timeInSecond * 1000, false, true);
        }
    }
}
