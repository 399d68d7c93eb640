namespace BTS
{
    /// <summary>
    /// What the main frame tells about the step files the client writes, written from their one
    /// caller (HWMBStartUpWnd, which tags its backup of the step file with them through
    /// XmlStep.SaveStepFile; nothing in the build reads the tags back).
    /// </summary>
    public partial class MainFrame
    {
        /// <summary>
        /// The layout version of the step files this client writes: XmlStep's one layout.
        /// </summary>
        public static int StepFileVersion
        {
            get { return 1; }
        }

        /// <summary>
        /// The power type the client is set to; 0 while none is set (nothing in the build sets one).
        /// </summary>
        public static int PowerType { get; set; }
    }
}
