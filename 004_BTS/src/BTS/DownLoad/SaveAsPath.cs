/*
 * Builds the default file name offered when a channel's data file is saved elsewhere.
 * GetSaveAsPath picks a naming scheme from the system settings: barcode, remark plus IDs, step
 * file name, or a custom list of parts. If that scheme yields nothing, it tries the channel's
 * backup naming settings, and then a last fallback of remark or device uid plus unit, channel and
 * test IDs. Values come from database lookups through the MySql helpers, keyed by server IP,
 * device type, device, unit and channel. The instance GetCustomFileName joins parts in the same
 * way, but takes its settings from a backup parameter.
 */
using System;
using System.Linq;
using System.IO;

using Common;
using Common.Resource;

namespace BTS.Download
{
    using MySql = Common.MySql;
    /// <summary>
    /// 另存数据文件对话框的默认路径
    /// </summary>
    public class SaveAsPath
    {
        /// <summary>
        /// 获取另存数据文件对话框的默认路径
        /// </summary>
        /// <param name="strCustom">自定义标志，空不加</param>
        public static string GetSaveAsPath(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID, string strCustom, SysConfigParam sysConfig)
        {
            // Wraps the loose IDs in a Channel so both overloads share one path, with device ID
            // cast to ushort and unit ID cast to byte.
            return GetSaveAsPath(new Channel() { SvrIP = strSvrIP, DevType = devType, DevID = (ushort)nDevID, UnitID = (byte)nUnitID, ChlID = nChlID, TestID = nTestID }, strCustom, sysConfig);
        }

        /// <summary>
        /// 获取另存数据文件对话框的默认路径
        /// </summary>
        /// <param name="strCustom">自定义标志，空不加</param>
        public static string GetSaveAsPath(Channel chl, string strCustom, SysConfigParam sysConfig)
        {
            string strResult = string.Empty;

            // The device remark table is keyed by server IP, device type name and device ID joined
            // by underscores. A missing key leaves strRemark empty, and an empty strRemark makes
            // the schemes below use the device uid instead.
            string strDevUidKey = string.Format("{0}_{1}_{2}", chl.SvrIP, chl.DevType, chl.DevID);
            string strRemark = string.Empty;
            if (sysConfig.DicDevRemark.ContainsKey(strDevUidKey))
            {
                strRemark = sysConfig.DicDevRemark[strDevUidKey];
            }
            #region 另存数据文件命名类型，1=Barcode，2=备注-设备号-单元号-通道号，3=测试步骤文件名-设备号-单元号-通道号

            uint nTestID = chl.TestID;
            // A TestID of 0 means none was given, so the channel's current test ID is read from
            // the database. The resolved ID is used for every lookup and appended to the name.
            if (nTestID == 0)
            {
                nTestID = MySql.GetCurrTestID(chl.SvrIP, ((byte)chl.DevType), chl.DevID, chl.UnitID, chl.ChlID);
            }

            string strSaveAsNda = string.Empty;
            // Barcode scheme: the name is only the barcode stored for this test. If it is blank,
            // the fallbacks further down take over.
            if (sysConfig.sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.Barcode)
            {
                strSaveAsNda = MySql.GetBarcode(chl.SvrIP, ((byte)chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, nTestID);
            }
            else if (sysConfig.sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.UID)
            {
                // The server version decides how the stored UTF-8 remark is converted to a .NET
                // string.
                Common.Version.ServerVersion Ver = MySql.GetSvrVersion(chl.SvrIP);
                string strChlRemark;
                MySql.GetRemark(chl.SvrIP, ((byte)chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, nTestID, out strChlRemark);
                // The channel remark may hold several fields separated by '#'. Only the first
                // field, trimmed, is kept.
                string[] strValues = strChlRemark.Split('#');
                if (strValues.Count() > 0)
                {
                    strChlRemark = MySql.Utf8ToUnicode(strValues[0].Trim(), Ver);
                }
                else
                {
                    strChlRemark = MySql.Utf8ToUnicode(strChlRemark, Ver);
                }

                // A trailing dash is added only when there is remark text. Backslash, slash and
                // the full-width colon are then stripped so this part cannot split the path.
                if (!string.IsNullOrWhiteSpace(strChlRemark))
                {
                    strChlRemark = strChlRemark + "-";
                }
                strChlRemark = strChlRemark.Replace("\\", "").Replace("/", "").Replace("：", "");
                // A device remark from the settings takes precedence, and without one the device
                // uid fills that slot. Example: channel remark "A", no device remark, DevUid
                // rendering as 12, display unit 1, display channel 2 and test 5 give A-12-1-2-5.
                if (!string.IsNullOrWhiteSpace(strRemark))
                {
                    strSaveAsNda = strChlRemark + strRemark;
                }
                else
                {
                    strSaveAsNda = strChlRemark + chl.DevUid.ToString();
                }
                strSaveAsNda = strSaveAsNda + string.Format("-{0}-{1}-{2}", chl.UnitIDDisplay, chl.ChlIDDisplay, nTestID);
            }
            else if (sysConfig.sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.SetpFileName)
            {
                // Step file scheme: the base name of the test's step file, with no directory or
                // extension, leads the name, followed by the remark or uid and then the IDs, as in
                // the UID scheme.
                string strFileName = System.IO.Path.GetFileNameWithoutExtension(MySql.GetTestNoteChlInfo(chl.SvrIP, ((byte)chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, nTestID, -1).StepName);
                if (!string.IsNullOrWhiteSpace(strFileName))
                {
                    strFileName = strFileName + "-";
                }
                if (!string.IsNullOrWhiteSpace(strRemark))
                {
                    strSaveAsNda = strFileName + strRemark;
                }
                else
                {
                    strSaveAsNda = strFileName + chl.DevUid.ToString();
                }
                strSaveAsNda = strSaveAsNda + string.Format("-{0}-{1}-{2}", chl.UnitIDDisplay, chl.ChlIDDisplay, nTestID);
            }
            else if (sysConfig.sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.Custom)
            {
                // Custom scheme: joins the parts chosen in the system settings. The result is
                // empty when every chosen part is blank.
                strSaveAsNda = GetCustomFileName(chl, nTestID, sysConfig);
            }
            #endregion
            // When the selected scheme produced nothing, the channel's backup naming settings are
            // tried. That happens with a blank barcode, with custom parts that are all empty, or
            // with a naming type not matched above.
            if (string.IsNullOrWhiteSpace(strSaveAsNda))
            {
                Common.BackupParam backupParam = BackupManager.GetParam(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (backupParam != null)
                {
                    // Custom backup naming puts the backup's custom prefix before the uid, unit,
                    // channel and test IDs. Without a prefix, those four parts are used alone.
                    if (backupParam.FileNameTypee == BackupParam.FileNameType.Custom)
                    {
                        if (string.IsNullOrWhiteSpace(backupParam.CustomFileName))
                        {
                            strSaveAsNda = string.Format("{0}-{1}-{2}-{3}", chl.DevUid, chl.UnitIDDisplay, chl.ChlIDDisplay, nTestID);
                        }
                        else
                        {
                            strSaveAsNda = string.Format("{0}-{1}-{2}-{3}-{4}", backupParam.CustomFileName, chl.DevUid, chl.UnitIDDisplay, chl.ChlIDDisplay, nTestID);
                        }
                    }
                    else if (backupParam.FileNameTypee == BackupParam.FileNameType.SN)
                    {
                        // SN backup naming applies only when the test record's SN is non-blank.
                        // Otherwise, or when backupParam is null or of another type, the name
                        // stays empty and the last fallback runs.
                        TestNoteChlInfo sysParam = MySql.GetTestNoteChlInfo(chl.SvrIP, ((byte)chl.DevType), (byte)chl.DevID, chl.UnitID, (byte)chl.ChlID, nTestID, -1);
                        if (!string.IsNullOrWhiteSpace(sysParam.SN))
                        {
                            strSaveAsNda = string.Format("{0}-{1}-{2}-{3}-{4}", sysParam.SN, chl.DevUid, chl.UnitIDDisplay, chl.ChlIDDisplay, nTestID);
                        }
                    }
                }
            }
            // The last fallback always produces a non-blank name, because the formatted IDs and
            // dashes are appended to the remark or device uid.
            if (string.IsNullOrWhiteSpace(strSaveAsNda))
            {
                if (!string.IsNullOrWhiteSpace(strRemark))
                {
                    strSaveAsNda = strRemark;
                }
                else
                {
                    strSaveAsNda = chl.DevUid.ToString();
                }
                strSaveAsNda = strSaveAsNda + string.Format("-{0}-{1}-{2}", chl.UnitIDDisplay, chl.ChlIDDisplay, nTestID);
            }

            // The caller's tag, if any, is prefixed with an underscore. For example, tag "Bak" and
            // name A-12-1-2-5 give Bak_A-12-1-2-5.
            if (!string.IsNullOrWhiteSpace(strCustom))
            {
                strSaveAsNda = strCustom + "_" + strSaveAsNda;
            }
            // 若文件名中含有/等特殊字符，则弹出的路径非法，方法：去除。
            strSaveAsNda = Common.BTS.ResetPath(strSaveAsNda);
            strResult = strSaveAsNda;
            return strResult;
        }
        /// <summary>
        /// 获取自定义命名类型的命名
        /// </summary>
        private static string GetCustomFileName(Channel chl, uint nTestID, SysConfigParam sysConfig)
        {
            string strFileName = string.Empty;
            foreach (SystemSet.CustomFileNameType customFileNameType in sysConfig.sysSet.SelectCustomFileNameType)
            {
                string strValue = string.Empty;
                switch (customFileNameType)
                {
                    case SystemSet.CustomFileNameType.SvrIP:
                        strValue = chl.SvrIP;
                        break;
                    case SystemSet.CustomFileNameType.DevType:
                        strValue = chl.DevType.ToString();
                        break;
                    case SystemSet.CustomFileNameType.DevID:
                        strValue = chl.DevID.ToString();
                        break;
                    case SystemSet.CustomFileNameType.UnitIDDisplay:
                        strValue = chl.UnitIDDisplay.ToString();
                        break;
                    case SystemSet.CustomFileNameType.ChlIDDisplay:
                        strValue = chl.ChlIDDisplay.ToString();
                        break;
                    case SystemSet.CustomFileNameType.TestID:
                        strValue = nTestID.ToString();
                        break;
                    case SystemSet.CustomFileNameType.Remark:
                        {
                            // Uses the same first-field and UTF-8 conversion as the UID scheme,
                            // but adds no trailing dash, since the joiner below supplies
                            // separators.
                            Common.Version.ServerVersion Ver = MySql.GetSvrVersion(chl.SvrIP);
                            MySql.GetRemark(chl.SvrIP, ((byte)chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, nTestID, out strValue);
                            string[] strValues = strValue.Split('#');
                            if (strValues.Count() > 0)
                            {
                                strValue = MySql.Utf8ToUnicode(strValues[0].Trim(), Ver);
                            }
                            else
                            {
                                strValue = MySql.Utf8ToUnicode(strValue, Ver);
                            }
                        }
                        break;
                    case SystemSet.CustomFileNameType.Creator:
                        strValue = MySql.GetCreator(chl);
                        break;
                    case SystemSet.CustomFileNameType.BarCode:
                        strValue = MySql.GetBarcode(chl);
                        break;
                    case SystemSet.CustomFileNameType.SN:
                        strValue = MySql.GetSn(chl, nTestID);
                        break;
                    case SystemSet.CustomFileNameType.StartTime:
                        {
                            strValue = MySql.GetStartTime(chl, nTestID);
                            DateTime dtTime;
                            // If the stored start time parses as a date, it is compacted to digits
                            // in yyyyMMddHHmmss form. An unparsable value is used exactly as
                            // returned.
                            if (DateTime.TryParse(strValue, out dtTime))
                            {
                                strValue = dtTime.ToString("yyyyMMddHHmmss");
                            }
                        }
                        break;
                    case SystemSet.CustomFileNameType.PC_Time:
                        // Uses the local clock at call time, so two calls can give different
                        // names.
                        strValue = DateTime.Now.ToString("yyyyMMddHHmmss");
                        break;
                    case SystemSet.CustomFileNameType.StepFileName:
                        strValue = MySql.GetStepFileName(chl, nTestID);
                        if (!string.IsNullOrWhiteSpace(strValue))
                        {
                            strValue = Path.GetFileNameWithoutExtension(strValue);
                        }
                        break;
                    default:
                        break;
                }
                if (!string.IsNullOrWhiteSpace(strValue))
                {
                    // Backslash, slash and the full-width colon are removed from each part, and a
                    // part left blank after removal is still appended.
                    strValue = strValue.Replace("\\", "").Replace("/", "").Replace("：", "");
                }

                if (!string.IsNullOrWhiteSpace(strValue))
                {
                    if (!string.IsNullOrWhiteSpace(strFileName))
                    {
                        // The separator between parts is a dash when SaveFileNameMiddleLine is set
                        // and an underscore otherwise. For example, parts DevID 3 and TestID 5
                        // give 3-5 or 3_5.
                        if (sysConfig.sysSet.SaveFileNameMiddleLine)
                        {
                            strFileName += "-";
                        }
                        else
                        {
                            strFileName += "_";
                        }
                    }
                    strFileName += strValue;
                }
            }
            return strFileName;
        }

        /// <summary>
        /// 获取自定义的文件命名
        /// </summary>
        public string GetCustomFileName(Channel chl, BackupParam param)
        {
            string strFileName = string.Empty;
            try
            {
                if (param.SelectCustomFileNameType == null)
                {
                    return strFileName;
                }
                foreach (SystemSet.CustomFileNameType customFileNameType in param.SelectCustomFileNameType)
                {
                    string strValue = string.Empty;
                    switch (customFileNameType)
                    {
                        case SystemSet.CustomFileNameType.SvrIP:
                            strValue = chl.SvrIP;
                            break;
                        case SystemSet.CustomFileNameType.DevType:
                            strValue = chl.DevType.ToString();
                            break;
                        case SystemSet.CustomFileNameType.DevID:
                            strValue = chl.DevID.ToString();
                            break;
                        case SystemSet.CustomFileNameType.UnitIDDisplay:
                            strValue = chl.UnitIDDisplay.ToString();
                            break;
                        case SystemSet.CustomFileNameType.ChlIDDisplay:
                            strValue = chl.ChlIDDisplay.ToString();
                            break;
                        case SystemSet.CustomFileNameType.TestID:
                            // A TestID of 0 is replaced here by the current test ID. The SN,
                            // StartTime and StepFileName cases below pass chl.TestID unchanged.
                            if (chl.TestID != 0)
                            {
                                strValue = chl.TestID.ToString();
                            }
                            else
                            {
                                strValue = MySql.GetCurrTestID(chl).ToString();
                            }
                            break;
                        case SystemSet.CustomFileNameType.Remark:
                            {
                                Common.Version.ServerVersion Ver = MySql.GetSvrVersion(chl.SvrIP);
                                uint nTestID = chl.TestID;
                                if (nTestID == 0)
                                {
                                    // Resolves a missing test ID before the remark lookup, the
                                    // same way the TestID case does.
                                    nTestID = MySql.GetCurrTestID(chl);
                                }
                                MySql.GetRemark(chl.SvrIP, ((byte)chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, nTestID, out strValue);
                                string[] strValues = strValue.Split('#');
                                if (strValues.Count() > 0)
                                {
                                    strValue = MySql.Utf8ToUnicode(strValues[0].Trim(), Ver);
                                }
                                else
                                {
                                    strValue = MySql.Utf8ToUnicode(strValue, Ver);
                                }
                            }
                            break;
                        case SystemSet.CustomFileNameType.Creator:
                            strValue = MySql.GetCreator(chl);
                            break;
                        case SystemSet.CustomFileNameType.BarCode:
                            strValue = MySql.GetBarcode(chl);
                            break;
                        case SystemSet.CustomFileNameType.SN:
                            strValue = MySql.GetSn(chl, chl.TestID);
                            break;
                        case SystemSet.CustomFileNameType.StartTime:
                            {
                                strValue = MySql.GetStartTime(chl, chl.TestID);
                                DateTime dtTime;
                                if (DateTime.TryParse(strValue, out dtTime))
                                {
                                    strValue = dtTime.ToString("yyyyMMddHHmmss");
                                }
                            }
                            break;
                        case SystemSet.CustomFileNameType.PC_Time:
                            strValue = DateTime.Now.ToString("yyyyMMddHHmmss");
                            break;
                        case SystemSet.CustomFileNameType.StepFileName:
                            strValue = MySql.GetStepFileName(chl, chl.TestID);
                            if (!string.IsNullOrWhiteSpace(strValue))
                            {
                                strValue = Path.GetFileNameWithoutExtension(strValue);
                            }
                            break;
                        default:
                            break;
                    }
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        strValue = strValue.Replace("\\", "").Replace("/", "").Replace("：", "");
                    }

                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        if (!string.IsNullOrWhiteSpace(strFileName))
                        {
                            if (param.SaveFileNameMiddleLine)
                            {
                                strFileName += "-";
                            }
                            else
                            {
                                strFileName += "_";
                            }
                        }
                        strFileName += strValue;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged, and the parts joined before the failure are returned as
                // the name.
                Common.LogFile.LogErr(String.Format("GetCustomFileName {0}", e.ToString()));
            }
            return strFileName;
        }
    }
}
