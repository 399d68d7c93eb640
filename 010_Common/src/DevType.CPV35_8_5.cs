namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// The device type the BYD data upload scales its currents by (MainFrame's DeviceType), a
        /// cabinet type below the Plus types.
        /// </summary>
        public const type CPV35_8_5 = type.CPV35_8_5;
    }
}
