namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// The first type of the V16 generation, whose devices report their own software version
        /// (the 8.3 protocol's device info, and the Plus one from DevTypeMin up): the first 9S type.
        /// </summary>
        public const type V16 = type.DevType83;
    }
}
