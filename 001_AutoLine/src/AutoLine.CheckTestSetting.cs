namespace AutoLine
{
    /// <summary>
    /// The dispatcher's start settings of a fixture, written from their callers (no engine file
    /// declares it).
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The fixture's location (cell) name, when the fixture maps to one (DicFixMapCellNew) and
        /// the dispatcher has sent that location's test settings (WxStatusInfo); otherwise false,
        /// with the fixture's error set and shown.
        /// </summary>
        public bool CheckTestSetting(FixtureStatus fix, out string strCellName)
        {
            strCellName = string.Empty;
            if (!_config.DicFixMapCellNew.ContainsKey(fix.FixtureID) || !WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID]))
            {
                fix.Errorr = "库位号与夹具号未对应添加！！！";
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }

            strCellName = _config.DicFixMapCellNew[fix.FixtureID];
            return true;
        }
    }
}
