using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// The PLC reports its status words and cool press sources unsigned (as the protocol carries
    /// them); the engine's decoders and exporters take them as int. These hand the same 32 bits on.
    /// </summary>
    public partial class AutoLine
    {
        private string GetM2Status(uint nStatus)
        {
            return GetM2Status(unchecked((int)nStatus));
        }

        private string Get10PPMStatus(uint nStatus)
        {
            return Get10PPMStatus(unchecked((int)nStatus));
        }

        private bool Export10PPMCoolData(uint nCoolComeFrom, CoolFixData cool, ref List<MesCoolData> listMesCoolData)
        {
            return Export10PPMCoolData((int)nCoolComeFrom, cool, ref listMesCoolData);
        }

        private void BackupCoolDataToDBF(uint nCoolComeFrom, CoolFixData cool)
        {
            BackupCoolDataToDBF((int)nCoolComeFrom, cool);
        }

        private void PostCoolDataToMes(int nCoolFixid, uint nComeFrom, List<MesCoolData> listMesCoolData)
        {
            PostCoolDataToMes(nCoolFixid, (int)nComeFrom, listMesCoolData);
        }
    }
}
