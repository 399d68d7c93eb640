using System;

namespace Common
{
    public partial class BackupParam
    {
        /// <summary>
        /// The device type of the job's channel (DevType as the type).
        /// </summary>
        public DevType.type DeviceType
        {
            get { return (DevType.type)DevType; }
            set { DevType = (byte)value; }
        }

        /// <summary>
        /// When the job was made: of several jobs of a channel, the latest counts.
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// When the job last backed up, and last ran its free backup.
        /// </summary>
        public DateTime LastBackupTime { get; set; }

        public DateTime LastFreeTime { get; set; }
    }
}
