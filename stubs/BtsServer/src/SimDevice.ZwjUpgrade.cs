// Stands in for the BtsServer service: the middle machine's upgrade state of the device it serves.
namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The middle machine's files, backups, program image and channel moves (upgrade client).
        /// </summary>
        public ZwjUpgrade ZwjUpgrade = new ZwjUpgrade();
    }
}
