// Stands in for the BtsServer service's settings: the device type the middle machine comes back as
// after its program is upgraded (the type its new program makes of it).
namespace BtsServer
{
    public partial class ServerOptions
    {
        /// <summary>
        /// The type the device is served as once it has restarted on a new program image
        /// (0: the type it had).
        /// </summary>
        public byte UpgradedDevType;
    }
}
