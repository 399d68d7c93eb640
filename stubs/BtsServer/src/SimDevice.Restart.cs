// Stands in for the BtsServer service: the middle machine's restarts asked of the device it serves.
namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>How many restarts the middle machine was asked (SvrSession.Restart.cs).</summary>
        public int Restarts;
    }
}
