using System.Collections.Generic;

namespace BTSService.Services
{
    /// <summary>
    /// The data service's answer to a serial-number lookup: one binding per module GUID found.
    /// </summary>
    public class DevSnBindInfoReslut
    {
        public List<DevSnBindInfo> DevBindInfo { get; set; }
    }
}
