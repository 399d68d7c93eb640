namespace BTS.PipeAPI
{
    /// <summary>
    /// Names of the commands and elements of the XML interface that the packets share: the
    /// command is written as given and compared lower-cased (PacketBase.Cmd).
    /// </summary>
    public class CmdDef
    {
        /// <summary>
        /// Per-step summary download: the command and the element carrying its channel.
        /// </summary>
        public const string downloadStepLayer = "downloadStepLayer";

        /// <summary>
        /// The first and the second DC-resistance condition of a step-layer download.
        /// </summary>
        public const string V1I1 = "V1I1";

        public const string V2I2 = "V2I2";

        /// <summary>
        /// One channel of an inquire request.
        /// </summary>
        public const string inquire = "inquire";
    }
}
