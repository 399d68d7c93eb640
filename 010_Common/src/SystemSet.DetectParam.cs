namespace Common
{
    public partial class SystemSet
    {
        /// <summary>
        /// The detection settings (units the detected values are shown in).
        /// </summary>
        public DetectParam DetectParam { get; set; } = new DetectParam();
    }
}
