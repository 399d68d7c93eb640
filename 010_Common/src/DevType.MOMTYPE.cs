namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// The first type whose idle channels show the end time of their rest (the WPF channel
        /// view's name for Device.Type.MPG): the first Plus type.
        /// </summary>
        public const type MOMTYPE = Device.Type.MPG;
    }
}
