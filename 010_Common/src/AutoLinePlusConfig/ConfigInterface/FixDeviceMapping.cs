using System;

namespace Common.AutoLinePlusConfig.ConfigInterface
{
    /// <summary>
    /// One row of a Plus auto line's fixture-to-device table: a fixture (FixID) runs on a device
    /// (DevID); ExtensionName (from 1) is the fixture's floor or place on a device that drives
    /// several; nIndex keeps the row's place in the table.
    /// </summary>
    [Serializable]
    public class FixDeviceMapping
    {
        public int nIndex { get; set; }

        public int FixID { get; set; }

        public int DevID { get; set; }

        public int ExtensionName { get; set; } = 1;

        /// <summary>
        /// DevID as the main frame's fixture check spells it; not saved apart.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore, Newtonsoft.Json.JsonIgnore]
        public int DevId
        {
            get { return DevID; }
            set { DevID = value; }
        }
    }
}
