/*
 * Sends the start-test command for one fixture to the test server, one command per device that has
 * barcodes. It takes the parameters stored on the fixture in sendStartParam and the client held by
 * ConfigVariable. The fixture's DicStartFlag is used to skip devices already marked as started. A
 * version check runs before each send, and after the loop the fixture's ListStepInfo is cleared.
 */
using System.Collections.Generic;
using Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Process.SendStartTest
{
    /// <summary>
    /// 发送启动测试
    /// </summary>
    public static class SendStartTest
    {
        /// <summary>
        /// Returns nothing. Problems are reported only through SendTip or the debug log, so a
        /// caller cannot tell from the call whether any command went out.
        /// </summary>
        public static void Send(FixStatusPlus fix)
        {
            var tempInfo = fix.sendStartParam;
            // With no parameter set, nothing is sent and neither DicStartFlag nor ListStepInfo is
            // changed.
            if (tempInfo == null)
            {
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.err, Common.Resource.Resource.IssuedStartupProcessStepIssuedAParameterCanNotBeEmptyPleaseObtainInformationBarCodeAndOtherProcessStep);
                return;
            }

            // This is checked before the loop, so without a connected client no device is marked
            // or sent and ListStepInfo is kept.
            if (Static.ConfigVariable.Instance.Client == null || !Static.ConfigVariable.Instance.Client.Connected)
            {
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.err, Common.Resource.Resource.StartupTestFailedServerOffline);
                return;
            }

            foreach (var item in tempInfo.btDevIDAndListBarcode)
            {
                List<Common.StepDefine> step = null;
                ushort sDevID = item.Key;
                // A device whose flag is true is skipped, so calling Send again for the same
                // fixture resends only to devices not yet marked as started.
                if (fix.DicStartFlag.ContainsKey(sDevID) && fix.DicStartFlag[sDevID])
                {
                    Common.LogFile.LogDebug(string.Format(Common.Resource.Resource2.ClampDeviceHasBeenStartedSuccessfully, fix.FixtureID, sDevID));
                    continue;
                }

                // Adds or resets the entry to false before sending; only a true value written
                // elsewhere makes later calls skip this device.
                fix.DicStartFlag[sDevID] = false;


                var barcodesModel = item.Value;
                // A device with an empty barcode list gets a warning instead of a command, but its
                // flag stays false, so a later call tries it again.
                if (barcodesModel.Count > 0)
                {
                    // The per-device step definition is optional; when it is absent, null is
                    // passed in its place while tempInfo.step is still sent.
                    if (tempInfo.btDevIDAndStepDefine != null && tempInfo.btDevIDAndStepDefine.ContainsKey(sDevID))
                    {
                        step = tempInfo.btDevIDAndStepDefine[sDevID];
                    }
                    // The result is not used here: a mismatch only produces a warning and the
                    // start command is still sent.
                    CheckZwjVer(fix.FixtureID, tempInfo.devType, sDevID, tempInfo.step);
                    Static.ConfigVariable.Instance.Client.SendStartStep(tempInfo.devType, sDevID, tempInfo.step, barcodesModel, step, null);
                }
                else
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.warning, string.Format(Common.Resource.Resource1.Thread1Send8, sDevID));
                }
            }

            // Reached after every device has been sent, skipped or warned about.
            fix.ListStepInfo.Clear();
        }

        /// <summary>
        /// Returns true when the client does not know the device or the step reports no mismatches,
        /// and false after a warning that lists them.
        /// </summary>
        private static bool CheckZwjVer(int nFixID, Common.DevType.type deviceType, ushort sDevID, Common.Step step)
        {
            Common.Device dev = Static.ConfigVariable.Instance.Client.LookForDev(deviceType, sDevID);
            if (dev == null)
                return true;

            var allList = step.CheckZwjVer(dev);

            if (allList.Count > 0)
            {
                // AllowZwjFunc from the client is passed on to shape the warning text.
                string str = step.GetCheckZwjVerStr(allList, Static.ConfigVariable.Instance.Client.AllowZwjFunc);
                Static.ConfigVariable.Instance.logInfo.SendTip(nFixID, Common.Log.Leaver.warning, str);
                return false;
            }

            return true;
        }
    }
}
