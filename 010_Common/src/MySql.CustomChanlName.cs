namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// The name a channel's data is shown under in the data viewer: the remark of the channel's
        /// test (its text before the first '#', as the saved data files take it); without one, the
        /// remark the user gave the channel's device (SysConfigParam.DicDevRemark, key
        /// "SvrIP_DevType_DevID") with the channel's unit and channel number. Empty when neither
        /// is set.
        /// </summary>
        public static string GetCustomChanlName(Channel chl, SysConfigParam sysConfig)
        {
            if (chl == null)
            {
                return string.Empty;
            }
            uint nTestID = chl.TestID;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }
            string strRemark;
            if (GetRemark(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, out strRemark)
                && !string.IsNullOrWhiteSpace(strRemark))
            {
                string strName = Utf8ToUnicode(strRemark.Split('#')[0].Trim(), GetSvrVersion(chl.SvrIP));
                if (!string.IsNullOrWhiteSpace(strName))
                {
                    return strName;
                }
            }
            if (sysConfig != null)
            {
                string strDevUidKey = string.Format("{0}_{1}_{2}", chl.SvrIP, chl.DevType, chl.DevID);
                string strDevRemark;
                if (sysConfig.DicDevRemark.TryGetValue(strDevUidKey, out strDevRemark) && !string.IsNullOrWhiteSpace(strDevRemark))
                {
                    return string.Format("{0}-{1}-{2}", strDevRemark, chl.UnitIDDisplay, chl.ChlIDDisplay);
                }
            }
            return string.Empty;
        }
    }
}
