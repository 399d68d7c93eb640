using System;
using System.Collections.Generic;

namespace Common.ExternalAdapter
{
    /// <summary>
    /// The converter's configuration of all an adapter's PLCs, sent and read as JSON
    /// (Newtonsoft.Json): the adapter's settings under the names AdapterInfo gives them.
    /// </summary>
    public class AllPlcConfig
    {
        public string GUID { get; set; } = "";

        public string LevSyncTimeout { get; set; } = "";

        public AdapterDataExport ExportParam { get; set; } = new AdapterDataExport();

        public List<AdapterPlc> ListPlc { get; set; } = new List<AdapterPlc>();

        public List<AssociationProtect> ListProtectItem { get; set; } = new List<AssociationProtect>();

        public List<AdapterReadElement> ListReadElement { get; set; } = new List<AdapterReadElement>();

        public List<AdapterUploadInfo> ListUploadInfo { get; set; } = new List<AdapterUploadInfo>();

        public List<AdapterWriteElement> ListWriteElement { get; set; } = new List<AdapterWriteElement>();

        public ReadFunCollection ReadFuns { get; set; } = new ReadFunCollection();

        public WriteFunCollection WriteFuns { get; set; } = new WriteFunCollection();
    }
}
