namespace ZwjList
{
    public partial class Udp
    {
        /// <summary>
        /// Sends from a port the system chooses (the module answers to the sender's port).
        /// </summary>
        public Udp()
            : this(0)
        {
        }
    }
}
