namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A configuration entry of the KB link (KBConfig holds them).
        /// </summary>
        public class Configuration
        {
        }
    }
}
