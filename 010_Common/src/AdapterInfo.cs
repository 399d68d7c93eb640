using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An adapter (external device) bound to a device: its kind, address and settings.
    /// </summary>
    public class AdapterInfo
    {
        public bool ExportParam { get; set; }

        public string GUID { get; set; } = "";

        public string LevSyncTimeout { get; set; } = "";

        public List<AdapterPlc> ListPlc { get; set; } = new List<AdapterPlc>();

        public string ListProtectItem { get; set; } = "";

        public List<AdapterReadElement> ListReadElement { get; set; } = new List<AdapterReadElement>();

        public string ListUploadInfo { get; set; } = "";

        public string ListWriteElement { get; set; } = "";

        public AdapterInfoReadFuns ReadFuns { get; set; } = new AdapterInfoReadFuns();

        public AdapterInfoWriteFuns WriteFuns { get; set; } = new AdapterInfoWriteFuns();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterInfo Clone()
        {
            return StepXml.FromElement<AdapterInfo>(StepXml.ToElement("AdapterInfo", this));
        }
    }
}
