namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// The test name chosen when the step file was started in Quavilor mode (the channel list
        /// shows it), and the folder under ExistLgTestNameRoot it was picked from.
        /// </summary>
        public string LgTestName { get; set; } = "";

        public string LgTestNameDir { get; set; } = "";
    }
}
