using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The barcode source of the fixture's tray (which barcode serial the PLC gave the
        /// position, as the PLC status shows it: "条码索引"): the line PLC's barcode index of the
        /// fixture's slot (fixture index modulo fixtures per PLC, as OnPlc112 takes it). Left as
        /// it was when the fixture's device is not found.
        /// </summary>
        private void GetBarCodeSrcIndex(FixtureStatus fix, ref int nBarcodeSrc)
        {
            Device dev = _client.LookForDev(DeviceType, (ushort)fix.ListDevID[0]);
            if (dev == null)
            {
                LogFile.LogHit(string.Format("GetBarCodeSrcIndex() 夹具{0}找不到设备{1}", fix.FixtureID, fix.ListDevID[0]));
                return;
            }
            int nIndex = (fix.FixtureID - 1) % _config.FixCountEachPlc;
            nBarcodeSrc = dev.PlcStatuss.GetBarcodeIndex(nIndex);
        }
    }
}
