/*
 * Turns a fixture's formation test results into per-channel codes, sends them to the line
 * controller over one of three transports chosen by the configured PLC type, and writes a
 * CellResult.txt record. Send runs the steps in a fixed order. RestResultTransition fills
 * fix.Result and fix.SendAllNGFlag, SendfixTestResult transmits those two fields, and
 * GenerateCellResultTxT writes them next to the raw results. The steps share state only through
 * the FixStatusPlus object and the ConfigVariable singleton, which holds the configuration,
 * connections and logger. OpenPress is a separate entry point that asks the server to open a
 * closed press bed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using AutoLineLogistics.Static;
using Common.AutoLinePlusConfig;
using Common;
using Common.Log;
using Common.AutoLinePlusConfig.ConfigInterface;
using static Common.Device;
using Common.Resource;
using AutoLineLogistics.Offer.Plc;
using MitsubiShiPLC = AutoLineLogistics.Offer.Plc.MitsubiShiPLC;

/*
 * @日期:20181023
 * @描述:
 * 下发化成结果
 */

namespace AutoLineLogistics.Process.SendResult
{
    public class SendResult
    {
        /// <summary>
        /// Each step returns false to stop the chain, so a failed conversion sends nothing and a
        /// failed send writes no file. Exceptions thrown by the steps are logged here and turned
        /// into false.
        /// </summary>
        public static bool Send(FixStatusPlus fix)
        {
            try
            {
                if (!RestResultTransition(fix, true))
                    return false;
                if (!SendfixTestResult(fix))
                    return false;
                if (!GenerateCellResultTxT(fix))
                    return false;
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Err, "下发结果时异常:" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Always clears the ALLNG flag and replaces fix.Result with a zeroed array sized by the
        /// channel count configured for the fixture. FixtureID is 1-based, so it is shifted to the
        /// 0-based config index. If the GetResult stage is not configured, Result stays all zeros
        /// and the method still returns true after a warning. IsPrint only chooses between UI tips
        /// and the log file.
        /// </summary>
        public static bool RestResultTransition(FixStatusPlus fix, bool IsPrint = true)
        {
            fix.SendAllNGFlag = false;
            ///清空下发结果
            int iChlCount = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1).Count;
            // Channels that never receive a converted result keep the default 0 from this
            // allocation.
            fix.Result = new Int32[iChlCount];
            if (ConfigVariable.Instance.ConfigPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.GetResult))
            {
                ///通道信息是否为空的校验
                if (fix.listFormationResult.Count < 1)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Err, Resource.TheTestResultsIsEmptyPleaseGetResults);
                    return false;
                }
                BaleAllNGFlag(fix);
                BaleTestResult(fix);
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Warn, Resource.WeDidNotGetTheResultsProcessADirectResultOfTheDefaultReturn);
            }
            string sLog1 = string.Format(Resource1.AllPackageIdentificationNg, fix.SendAllNGFlag);
            string sLog2 = string.Format(Resource1.AfterTheConversionParameterResultsIssued, string.Join(",", fix.Result));
            // Both log lines show the final flag and the comma-joined codes, for example "1,0,1",
            // exactly as they will be sent.
            if (IsPrint)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Warn, sLog1);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Warn, sLog2);
            }
            else
            {
                LogFile.LogHit(string.Format("夹具号{0},{1}", fix.FixtureID, sLog1));
                LogFile.LogHit(string.Format("夹具号{0},{1}", fix.FixtureID, sLog2));
            }
            return true;
        }
        ///处理AllNG包识别标志
        private static void BaleAllNGFlag(FixStatusPlus fix)
        {
            // The flag is set only when no channel carries the OK value. The BTS server path
            // compares against the configured OKJudgResult, and the RT path with NMakeMes compares
            // against 1. Every other combination leaves the flag false. Example: results [2,2,2]
            // with OK value 1 give 3 non-OK entries out of 3, so the flag becomes true.
            if (ConfigVariable.Instance.ConfigPlus.GetResultMethodOfObta == MethodOfObta.GetResult.Bts_ServerCommunication)
            {
                if (fix.listFormationResult.Where(f => f.TestResult != ConfigVariable.Instance.ConfigPlus.OKJudgResult).Count() == fix.listFormationResult.Count())
                {
                    ///不存在电池OK  AllNG信号1有效 
                    fix.SendAllNGFlag = true;
                }
            }
            else if (ConfigVariable.Instance.ConfigPlus.GetResultMethodOfObta == MethodOfObta.GetResult.RTCommunication)
            {
                if (ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.NMakeMes)
                {
                    if (fix.listFormationResult.Where(f => f.TestResult != 1).Count() == fix.listFormationResult.Count())
                    {
                        ///不存在电池OK  AllNG信号1有效 
                        fix.SendAllNGFlag = true;
                    }
                }
            }
        }

        ///处理通道结果
        private static void BaleTestResult(FixStatusPlus fix)
        {
            // The bound is the smaller of the channel count and the result count, so extra results
            // are ignored and missing ones stay 0. Example: 8 channels and 6 results leave
            // Result[6] and Result[7] at 0.
            for (int i = 0; i < Math.Min(fix.Result.Length, fix.listFormationResult.Count); i++)
            {
                int iResult = fix.listFormationResult[i].TestResult;
                // For these three PLC types the raw code is collapsed to 1 (OK) or 0. For all
                // other types, and for RT without NMakeMes, the raw TestResult passes through
                // unchanged.
                bool bRecipeType = ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.Plc_LyJg || ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.Zj01 || ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.Plc_GZGyy;
                if (bRecipeType)
                {
                    if (ConfigVariable.Instance.ConfigPlus.GetResultMethodOfObta == MethodOfObta.GetResult.Bts_ServerCommunication)
                    {
                        iResult = fix.listFormationResult[i].TestResult == ConfigVariable.Instance.ConfigPlus.OKJudgResult ? 1 : 0;
                    }
                    else if (ConfigVariable.Instance.ConfigPlus.GetResultMethodOfObta == MethodOfObta.GetResult.RTCommunication)
                    {
                        if (ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.NMakeMes)
                        {
                            iResult = fix.listFormationResult[i].TestResult == 1 ? 1 : 0;
                        }
                    }
                }
                fix.Result[i] = iResult;
            }
        }

        /// <summary>
        /// -生成CellResult.txt
        /// 
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        static bool GenerateCellResultTxT(FixStatusPlus fix)
        {
            try
            {
                // The path is a plain concatenation, so DefaultFormPath must already end with a
                // separator. Create does nothing if the directory already exists.
                string sCurrFormationPath = string.Format("{0}{1}", ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath, fix.FormationName);
                DirectoryInfo d = new DirectoryInfo(sCurrFormationPath);
                d.Create();

                // The backslash separator ties this path to Windows-style paths.
                string sSrcFile = string.Format(@"{0}\CellResult.txt", sCurrFormationPath);

                string sContent = "";
                sContent += "ChlID:\tBarcode\tTestResult\tSendResult\r\n";
                for (int i = 0; i < fix.listFormationResult.Count; i++)
                {
                    // Rows are written only for indices that also have a converted code, so
                    // results beyond the channel count are left out of the file.
                    if (fix.Result.Count() > i)
                    {
                        sContent += string.Format("{0}:\t{1}\t{2}\t{3}\r\n", fix.listFormationResult[i].ChlID, fix.listFormationResult[i].strBarcode, fix.listFormationResult[i].TestResult, fix.Result[i]);
                    }
                }
                // FileMode.Create overwrites any CellResult.txt left from an earlier send for the
                // same formation.
                using (FileStream ff = new FileStream(sSrcFile, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(ff))
                    {
                        sw.Write(sContent);
                        sw.Flush();
                    }
                }
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Warn, "生成CellResult.txt的路径：" + sSrcFile);
                return true;
            }
            catch (Exception e)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Err, "生成CellResult.txt时异常：" + e.Message);
                LogFile.LogErr("生成CellResult.txt时异常：" + e.ToString());
                return false;
            }
        }

        /// <summary>
		/// 下发化成结果
		/// 20160812
		/// </summary>
		/// <param name="fix"></param>
		/// <returns></returns>
		private static bool SendfixTestResult(FixStatusPlus fix)
        {
            // Plc_LyJg and Plc_GZGyy each have their own TCP route. Every other PLC type goes
            // through the server client.
            Common.Device.PlcType currPlcType = ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (currPlcType == Common.Device.PlcType.Plc_LyJg)
            {
                if (!SendfixTestResult_plcLyjg(fix))
                    return false;
            }
            else if (currPlcType == Common.Device.PlcType.Plc_GZGyy)
            {
                if (!SendfixTestResult_plcGZgyy(fix))
                    return false;
            }
            else
            {
                if (!SendfixTestResult_BtsServer(fix))
                    return false;
            }
            return true;
        }

        static bool SendfixTestResult_plcLyjg(FixStatusPlus fix)
        {

            // The connection is checked before any command is sent, so nothing partial goes out
            // when it is down.
            if (ConfigVariable.Instance.TcpClient == null || !ConfigVariable.Instance.TcpClient.IsTcpConnect)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Err, Resource.NoConnectionToCommunicateWithThePress);
                return false;
            }
            //发送ALLNG            
            if (fix.SendAllNGFlag == true)
            {
                // The bit address inserts FixtureID*2-1 between "MR30" and "02". For example,
                // fixture 1 gives "WR MR30102 1" and fixture 3 gives "WR MR30502 1".
                string str = string.Format("WR MR30{0}02 1\r", fix.FixtureID * 2 - 1);
                byte[] byte2 = System.Text.Encoding.ASCII.GetBytes(str);
                ConfigVariable.Instance.TcpClient.Send(byte2);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Warn, Resource.AllSignalsIssuedNg + ":" + str);
                // The 500 ms pause separates the ALLNG write from the block write that follows. It
                // is taken only when the flag is set.
                Thread.Sleep(500);
            }

            // Each fixture gets a 500-address band starting at LR10000, with the count and the
            // space-separated codes following. Example: fixture 2 with codes [1,0,1,1] gives "WRS
            // LR10500 4 1 0 1 1\r".
            string sSend = string.Format("WRS LR{0} {1} {2}\r", 10000 + (fix.FixtureID - 1) * 500, fix.Result.Length, string.Join(" ", fix.Result));

            byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(sSend);
            ConfigVariable.Instance.TcpClient.Send(sendBytes);

            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Warn, Resource.SendResult + ":" + sSend);

            return true;
        }

        static bool SendfixTestResult_plcGZgyy(FixStatusPlus fix)
        {
            // Each code is followed by the constant 8, so the block is twice the channel count in
            // words. Example: Result [1,0] becomes [1,8,0,8], a 4-word write.
            List<int> ListBuis = new List<int>();
            //拼凑化成结果
            for (int i = 0; i < fix.Result.Length; i++)
            {
                ListBuis.Add(fix.Result[i]);
                ListBuis.Add(8);
            }
            int[] bytes = ListBuis.ToArray();
            // The MC protocol binary frame writes the block to D registers starting at D718, and
            // it is built before the connection check below.
            byte[] strByts = MitsubiShiPLC.McProtocolBinary.WriteDeviceBlock(MitsubiShiPLC.PLCDeviceType.D, 718, bytes.Length, bytes);

            // As in the other send paths, a missing or closed connection stops the send with an
            // error and returns false.
            if (ConfigVariable.Instance.TcpClient == null || !ConfigVariable.Instance.TcpClient.IsTcpConnect)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Err, Resource.NoConnectionToCommunicateWithThePress);
                return false;
            }
            ConfigVariable.Instance.TcpClient.Send(strByts);
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Warn, "化成结果已发送至PLC");
            return true;
        }

        static bool SendfixTestResult_BtsServer(FixStatusPlus fix)
        {
            Common.Device.PlcType currPlcType = ConfigVariable.Instance.ConfigPlus.devPlcType;
            // This path uses the server connection Client, not the TcpClient used by the two
            // direct PLC routes.
            if (ConfigVariable.Instance.Client == null || !ConfigVariable.Instance.Client.Connected)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver._Err, Resource.NotConnectedToTheServerCommunication);
                return false;
            }
            // The extension name defaults to 1. When OneZwjSomeFix is set, the first mapping entry
            // whose FixID matches the fixture supplies it, and with no match the default is kept.
            byte byteExtensionName = 1;
            if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
            {
                var findFixDevice = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);
                if (findFixDevice.Count() > 0)
                {
                    byteExtensionName = (byte)findFixDevice.ToList()[0].ExtensionName;
                }
            }
            // Only the first entry of ListDevID is sent, cast to ushort, and the PLC type travels
            // as a byte alongside the ALLNG flag and the codes.
            ConfigVariable.Instance.Client.SendFormationResult(ConfigVariable.Instance.devType, (ushort)fix.ListDevID[0], byteExtensionName,
                (byte)currPlcType, fix.SendAllNGFlag, fix.Result);
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver._Warn, Resource.ChemicalResultsHaveBeenSentToTheServer);
            return true;
        }

        /// <summary>
        /// 下发开压力机门
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool OpenPress(FixStatusPlus fix)
        {
            // The press door is driven only for Plc_WXDZ. Any other type returns false without a
            // message.
            if (ConfigVariable.Instance.ConfigPlus.devPlcType != PlcType.Plc_WXDZ)
                return false;
            if (ConfigVariable.Instance.Client == null || !ConfigVariable.Instance.Client.Connected)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver._Err, Resource.NotConnectedToTheServerCommunication);
                return false;
            }
            // The extension name is resolved the same way as in SendfixTestResult_BtsServer:
            // default 1, overridden by the first matching mapping entry.
            byte byteExtensionName = 1;
            if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
            {
                var findFixDevice = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);
                if (findFixDevice.Count() > 0)
                {
                    byteExtensionName = (byte)findFixDevice.ToList()[0].ExtensionName;
                }
            }
            // The open command goes out only when GetPlcStatus.bClose reports the bed as closed.
            // Otherwise nothing is sent and the method still returns true.
            if (GetPlcStatus.bClose(fix))
            {
                // Unlike the result send, the device ID is cast to byte here.
                ConfigVariable.Instance.Client.SendBedOpenClose(ConfigVariable.Instance.devType, (byte)fix.ListDevID[0], byteExtensionName
                    , true);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver._Warn, Resource.SendPressBedOpen);
            }
            return true;
        }
    }
}
