using System.Collections.Generic;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// What a Plus auto-line fixture's start sends: the device type, the step, and per device the
    /// barcodes of its channels and, where a device has its own, its step definitions.
    /// </summary>
    public class SendStartParam
    {
        public DevType.type devType { get; set; }

        public Step step { get; set; }

        public Dictionary<ushort, List<BarcodeDefine>> btDevIDAndListBarcode { get; set; } = new Dictionary<ushort, List<BarcodeDefine>>();

        public Dictionary<ushort, List<StepDefine>> btDevIDAndStepDefine { get; set; } = new Dictionary<ushort, List<StepDefine>>();
    }
}
