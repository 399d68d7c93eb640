namespace Interface.LeakRate
{
    /// <summary>
    /// What the PLC says about a fixture before each step of a leak-rate run.
    /// </summary>
    public class PlcProgressCnd
    {
        /// <summary>
        /// The tray is in place. A caller that only reads the material flag leaves it true.
        /// </summary>
        public bool bInplace = true;

        /// <summary>
        /// A tray (material) is in the fixture.
        /// </summary>
        public bool bHaveMaterial;
    }
}
