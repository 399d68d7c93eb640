namespace AutoLine
{
    using Common;

    /// <summary>
    /// The engine's channel lookup of a fixture's configured channel, written from its callers
    /// (the engine files call it; no file declares it).
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The device a fixture's configured channel is on. Its DevID is counted from the fixture's
        /// first device: AutoLineSysConfig.GetDevID when each fixture has its own devices, or the
        /// fixture's (1-based) device number when several fixtures share one device
        /// (OneZwjSomeFix), as the start of a fixture computes it.
        /// </summary>
        public byte GetZwjDevID(int nFixID, ushort sDevID)
        {
            int nStartDevID;
            if (!_config.OneZwjSomeFix)
            {
                nStartDevID = _config.GetDevID(nFixID);
            }
            else
            {
                nStartDevID = (nFixID - 1) / _config.FixCountEachDev + 1;
            }

            return (byte)(sDevID + nStartDevID);
        }

        /// <summary>
        /// The live channel of a fixture's configured channel, kept in the fixture's DicChls by the
        /// config's Index. With Share set the channel is looked up again (UpdateFixtureDicChls);
        /// null when the client is not connected, the fixture is unknown or the device has no such
        /// channel.
        /// </summary>
        public Channel LookForChl(int nFixID, FixtureConfig item, bool Share = false)
        {
            if (_client == null || !_client.Connected)
            {
                return null;
            }

            if (nFixID <= 0 || nFixID > _listFistureStatus.Count)
            {
                return null;
            }

            FixtureStatus fix = _listFistureStatus[nFixID - 1];
            Channel chl;
            if (!Share && fix.DicChls.TryGetValue(item.Index, out chl))
            {
                return chl;
            }

            chl = _client.LookForChl(DeviceType, GetZwjDevID(nFixID, item.DevID), item.UnitID, item.ChlID);
            if (chl != null)
            {
                fix.DicChls[item.Index] = chl;
            }

            return chl;
        }

        /// <summary>
        /// The live channel of the fixture's configured channel with the given Index (0-based
        /// position in the fixture's channel config); null when the config has no such channel.
        /// </summary>
        public Channel LookForChannel(int nFixID, int nIndex)
        {
            foreach (FixtureConfig item in _config.GetChlConfig(nFixID - 1))
            {
                if (item.Index == nIndex)
                {
                    return LookForChl(nFixID, item);
                }
            }

            return null;
        }
    }
}
