using Common;

namespace Steps
{
    public partial class CanDbcEdit
    {
        /// <summary>
        /// CheckCAN without a message box, for checks made before a package is sent: a CAN package
        /// with messages needs a CAN interface (not 0); the reason of a refusal is given in
        /// strMsg. On success the interface goes into the package.
        /// </summary>
        public static bool CheckCAN(DBC SendDBCinfo, string TextBoxCanID, ref string strMsg)
        {
            uint CAN = 0;
            uint.TryParse(TextBoxCanID, out CAN);
            if (0 == CAN && SendDBCinfo.messages.Count > 0 && SendDBCinfo.sendType == DBC.Type.Can)
            {
                strMsg = Common.Resource.Resource.CanIDNoSet;
                LogFile.LogHit(strMsg);
                return false;
            }
            SendDBCinfo.CanID = CAN;
            return true;
        }
    }
}
