/*
 * Moves backup files for each device row of the grid through a chain of request and response steps
 * over the row's upgrade connection. Each Run method sets the row's status and sends one packet.
 * The matching OnResp handler first checks that the row still has that status, then sends the next
 * request or moves to the next stage. First the SN is fetched. Then either the device's file names
 * are listed and each file is pulled in chunks, or each file is pulled in chunks from the server
 * with a CRC32 check. All progress lives in the row's UpdateDevInfo: the file list, the file and
 * unit indexes, the page count, the retry count, the CRC accumulator and the target directory.
 */
using Network;
using Proto;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;




namespace Upgrade
{
    public partial class ZwjUpdateAll:Form
    {
        /// <summary>
        /// Starts the SN step, which the later steps depend on. With no live connection it only
        /// logs and returns, so the row keeps its old status and nothing else runs.
        /// </summary>
        void RunGetZwjSn(DataGridViewRow row, ushort sDevID)
        {
            if((UpdateInfo(row).ClientUpgrade == null) || (!UpdateInfo(row).ClientUpgrade.Connected))
            {
                Common.LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunGetZwjSn failed, 设备{0}", sDevID));
                return;
            }

            // The status set here decides which path OnAfterGetSn takes later. A row marked Remark
            // goes to OldZwjPN and has its files listed from the device. Any other status goes to
            // NewZwjPN, where the SN is compared and files come from the server.
            if (UpgradeStatus(row) == UpdateZwjStatus.type.Remark)
            {
                SetStatus(row, UpdateZwjStatus.type.OldZwjPN, "");
            }
            else
            {
                SetStatus(row, UpdateZwjStatus.type.NewZwjPN, "");
            }
            
            Common.LogFile.LogHit(string.Format("设备{0}平滑升级发送获取中位机序列号", sDevID));
            // The packet constructor takes OldDevType as a byte even on the NewZwjPN path.
            UPGRADE_ZWJ.PacketGetZwjSn sn = new UPGRADE_ZWJ.PacketGetZwjSn((byte)UpdateInfo(row).OldDevType);
            sn.DevID = sDevID;
            (UpdateInfo(row).ClientUpgrade as OnLineEx).SendCmd(sn);
        }
        
        /// <summary>
        /// Handles the SN reply for the row that owns e.Client. A missing row, a wrong status, a
        /// non-matching packet or a nonzero Result all stop the chain here. Only the last two also
        /// mark the row Failed.
        /// </summary>
        void OnRespGetZwjSn(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                Common.LogFile.LogErr(string.Format("设备{0} OnRespGetZwjSn failed", sDevID));
                return;
            }

            // The status guard is skipped only when the mode is Recovery and no update is running.
            // In that case the SN request may have been sent without setting OldZwjPN or NewZwjPN.
            if(_isRunningUpdate||_type!=Type.Recovery)
            {
                if ((UpgradeStatus(row) != UpdateZwjStatus.type.OldZwjPN) && (UpgradeStatus(row) != UpdateZwjStatus.type.NewZwjPN))
                {
                    Common.LogFile.LogErr(string.Format("设备{0} OnRespGetZwjSn 当前状态为:{1}", sDevID, UpgradeStatus(row)));
                    return;
                }
            }
            
            UPGRADE_ZWJ.PacketGetZwjSnResp resp = e.Msg1 as UPGRADE_ZWJ.PacketGetZwjSnResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    Common.LogFile.LogErr(string.Format("设备{0} OnRespGetZwjSn e.Msg1 is not Packet:{1}", sDevID, e.Msg1.ToString()));
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("设备{0} OnRespGetZwjSn e.Msg1 is not Packet", sDevID));
                }
                // The failure text is built from the row's current status, so the message names
                // the step that failed.
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (resp.Result > 0)
            {
                Common.LogFile.LogHit(string.Format("设备{0}平滑升级获取中位机序列号回应:{1}", sDevID, resp.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            // The SN arrives as bytes. It is turned into a string so it can be stored in ZwjSn or
            // compared with it.
            string strSn = Common.StrChg.ByteToStr(resp.SN);
			Common.LogFile.LogHit(string.Format("设备{0}平滑升级获取中位机序列号回应,序列号:{1}", sDevID, strSn));
            OnAfterGetSn(row, sDevID, strSn);
        }

        /// <summary>
        /// Chooses what follows the SN reply, based on the mode and on the status set in
        /// RunGetZwjSn.
        /// </summary>
        void OnAfterGetSn(DataGridViewRow row, ushort sDevID, string strSn)
        {
            UpdateDevInfo di = UpdateInfo(row);

            // In Recovery mode with no update running, the SN is stored, the version name list is
            // cleared and the server file version query starts from index 0. A fresh directory is
            // also made under ExePath, such as UpZwj\12_yyyyMMddHHmmss for device 12.
            if(!_isRunningUpdate&&_type==Type.Recovery)
            {
                di.ZwjSn = strSn;
                _listVersionName.Clear();
                RunGetSvrFileVersion(row, sDevID, 0);

                di.ZwjFileDir = Common.BTS.ExePath() + "\\UpZwj\\" + sDevID.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                DirectoryInfo di2 = new DirectoryInfo(di.ZwjFileDir);
                di2.Create();
                ReleaseTempFile(row);
                    
                return;
            }

            if(UpgradeStatus(row) == UpdateZwjStatus.type.OldZwjPN)
            {   
                di.ZwjSn = strSn;

                // Resets the listing cursor before the first name request: unit index 0, file type
                // DevInfo, no names received yet and an empty list. Without this, names from an
                // earlier run would be kept and the page count would be off.
                di.CurrXwjIndex = 0;
                di.CurrZwjFileType = UpdateDevInfo.ZwjFileType.DevInfo;
                di.GottonFileCount = 0;
                di.ListZwjFileName.Clear();
                UpdateProgress(row, 0);
                RunGetBackupFileName(row, sDevID);
            }
            else
            {
                // For every upgrade type except ZWJ_4S_2X_To_3X, the new SN must equal the one
                // stored on the OldZwjPN path. Otherwise the row fails before any server download.
                if((di.UpdateTypee != UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)&&(strSn != di.ZwjSn))
                {
                    Common.LogFile.LogErr(string.Format("设备{0} 原来中位机序列为:{1},当前中位机序列号为:{2},中位机序列号不一致，不是同一台中位机",
                        sDevID, di.ZwjSn, strSn));
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }

                // Starts the server download at the first listed file with an empty CRC
                // accumulator.
                di.CurrZwjFileIndex = 0;
                di.Crc32.Reset();

                // For ZWJ_4S_2X_To_3X the files go to a fixed relative path,
                // Liunx\<tftpPath>\UpZwj\<id>, with no timestamp. Every other type gets a new
                // timestamped folder under ExePath for each run.
                if(di.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)
                {
                    di.ZwjFileDir = "Liunx\\" + _tftpPath + "\\UpZwj\\" + sDevID.ToString();
                }
                else
                {
                    di.ZwjFileDir = Common.BTS.ExePath() + "\\UpZwj\\" + sDevID.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                }

                DirectoryInfo di2 = new DirectoryInfo(di.ZwjFileDir);
                di2.Create();
                ReleaseTempFile(row);

                // Clears the retry counter so the first file starts with its full set of retries.
                di.RepeatedCount = 0;
                RunGetSvrBaclupFile(row, sDevID, 0, 0);
            }
        }

        /// <summary>
        /// Asks the device for one page of file names of the current file type. The request carries
        /// GUID, the file type and how many names have already been received, so the device can
        /// send the next page.
        /// </summary>
        void RunGetBackupFileName(DataGridViewRow row, ushort sDevID)
        {
            UpdateDevInfo di = UpdateInfo(row);

            if ((di.ClientUpgrade == null) || (!di.ClientUpgrade.Connected))
            {
                Common.LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunGetBackupFileName failed"));
                return;
            }
            SetStatus(row, UpdateZwjStatus.type.GetZWJFileName, "");

            // Only the first type, DevInfo, is logged at hit level. Later types and per-unit
            // requests go to debug, which keeps the log short.
            if (di.CurrZwjFileType == UpdateDevInfo.ZwjFileType.DevInfo)
            {
                Common.LogFile.LogHit(string.Format("设备{0}平滑升级发送获取中位机文件名称", sDevID));
            }
            else
            {
                Common.LogFile.LogDebug(string.Format("设备{0}平滑升级发送获取中位机文件名称,文件类型:{1},下位机号:{2}", sDevID, di.CurrZwjFileType, di.CurrXwjIndex + 1));
            }
            UPGRADE_ZWJ.PacketGetBackupFileName fileName = new UPGRADE_ZWJ.PacketGetBackupFileName((byte)UpdateInfo(row).OldDevType);
            fileName.DevID = sDevID;
            fileName.Guid = di.GUID;

            fileName.FileType = (byte)di.CurrZwjFileType;
            fileName.GottonFileInfoNum = di.GottonFileCount;
            // For TestSingleChlInfo the request names one unit, CurrXwjIndex + 1, which gives 1 to
            // 32, with ChlID 255. Other file types leave those fields at their defaults.
            if (di.CurrZwjFileType == UpdateDevInfo.ZwjFileType.TestSingleChlInfo)
            {
                fileName.UnitID = (byte)(di.CurrXwjIndex + 1);
                fileName.ChlID = 255;
            }
            (di.ClientUpgrade as OnLineEx).SendCmd(fileName);
        }
        
        /// <summary>
        /// Collects name pages and moves the listing through file types and units. When the listing
        /// is done, it starts the chunked download from the device.
        /// </summary>
        void OnRespGetBackupFileName(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                Common.LogFile.LogErr("OnRespGetBackupFileName failed");
                return;
            }
            // A reply that arrives after the row has left GetZWJFileName, for example after a
            // failure, is dropped.
            if (UpgradeStatus(row) != UpdateZwjStatus.type.GetZWJFileName)
            {
                Common.LogFile.LogErr(string.Format("OnRespGetBackupFileName 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }
            UPGRADE_ZWJ.PacketGetBackupFileNameResp resp = e.Msg1 as UPGRADE_ZWJ.PacketGetBackupFileNameResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    Common.LogFile.LogErr(string.Format("OnRespGetBackupFileName e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("OnRespGetBackupFileName e.Msg1 is not Packet"));
                }
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (resp.Result > 0)
            {
                Common.LogFile.LogHit(string.Format("设备{0}平滑升级获取中位机文件名称回应:{1}", sDevID, resp.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            // Joins the received names with "、" only for the log line. The trailing separator is
            // trimmed.
            if (resp.ListFileInfo.Count > 0)
            {
                string ss = string.Empty;
                foreach(var fi in resp.ListFileInfo)
                {
                    ss += Common.StrChg.ByteToStr(fi.FileName) + "、";
                }
                Common.LogFile.LogHit(string.Format("设备{0}平滑升级获取中位机文件名称回应：{1}", sDevID, ss.TrimEnd('、')));
            }
			UpdateDevInfo di = UpdateInfo(row);

            // Each page is appended to the list, and GottonFileCount grows by the page size.
            // Example: with a total of 5, a first page of 3 gives 3 < 5, so a second request goes
            // out with GottonFileInfoNum 3, and a page of 2 brings the count to 5.
            di.ListZwjFileName.AddRange(resp.ListFileInfo);
            di.GottonFileCount = di.GottonFileCount + (uint)resp.ListFileInfo.Count(); ;
			
            // The device reports files but has sent none yet. A background thread waits and then
            // asks again, so the UI thread is not blocked. A total of 0 with nothing received
            // skips this and takes the completed branch below.
            if (resp.TotalFileInfoNum > 0 && di.GottonFileCount == 0)
            {
                Common.LogFile.LogHit(string.Format("文件总数{0},当前已获取文件数{1},等待中位机压缩文件", resp.TotalFileInfoNum, di.GottonFileCount));
                Thread tRunGetBackupFileName = new Thread(RunThreadGetBackupFileName);
                tRunGetBackupFileName.IsBackground = true;
                tRunGetBackupFileName.Start(row);
            }
            else if (di.GottonFileCount >= resp.TotalFileInfoNum)
            {
                // All names for this type or unit are in. The page counter is reset so the next
                // type or unit starts at 0.
                di.GottonFileCount = 0;
                if (di.CurrZwjFileType == UpdateDevInfo.ZwjFileType.TestSingleChlInfo)
                {
                    // TestSingleChlInfo repeats once per unit with indexes 0 to 31. After the 32nd
                    // unit the list is complete and the file download starts at index 0.
                    di.CurrXwjIndex++;
                    if (di.CurrXwjIndex < 32)
                    {
                        // The progress scale is 36. Example: after the unit with index 0 finishes,
                        // CurrXwjIndex becomes 1, giving (1 + 4) * 100 / 36 = 13.
                        UpdateProgress(row, (di.CurrXwjIndex+4) * 100 / (32 + 4));
                        RunGetBackupFileName(row, sDevID);
                    }
                    else
                    {
                        UpdateProgress(row, 0);
                        di.CurrZwjFileIndex = 0;
                        di.RepeatedCount = 0;
                        RunGetBackupFile(row, sDevID, 0, 0);
                    }
                }
                else if (di.CurrZwjFileType == UpdateDevInfo.ZwjFileType.DevInfo ||
                    di.CurrZwjFileType == UpdateDevInfo.ZwjFileType.MapInfo ||
					di.CurrZwjFileType == UpdateDevInfo.ZwjFileType.TestIDInfo)
                {
                    // For ZWJ_4S_2X, ZWJ_4S_3X and ZWJ_4S_N the list is considered complete after
                    // the first of these types, and the download starts at once. Other versions go
                    // on to the next file type.
                    ZWjVersion zwjVer = GetZwjOldVerType(row);
                    if (zwjVer == ZWjVersion.ZWJ_4S_2X || zwjVer == ZWjVersion.ZWJ_4S_3X ||
						zwjVer == ZWjVersion.ZWJ_4S_N)
                    {
                        UpdateProgress(row, 0);
                        di.CurrZwjFileIndex = 0;
                        di.RepeatedCount = 0;
                        RunGetBackupFile(row, sDevID, 0, 0);
                    }
                    else
                    {
                        // Progress uses the file type's integer value on the same 36 scale. Then
                        // CurrZwjFileType is moved to the next enum value and names for that type
                        // are requested.
                        UpdateProgress(row, (int)di.CurrZwjFileType * 100 / (32 + 4));
                        di.CurrZwjFileType++;
                        RunGetBackupFileName(row, sDevID);
                    }
                }
                else
                {
                    // A completed listing of any type not handled above fails the row.
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    Common.LogFile.LogErr(string.Format("OnRespGetBackupFileName file type error:{0}", di.CurrZwjFileType));
                }
                
            }
            else
            {
                // Fewer names received than TotalFileInfoNum, so the next page is requested with
                // the updated GottonFileCount.
                RunGetBackupFileName(row, sDevID);
            }
        }

        /// <summary>
        /// Runs on a background thread with the row as its argument. It reads the device id from
        /// the row's colDevID cell, waits 5 seconds and asks for the file names again. Any
        /// exception is only logged.
        /// </summary>
        private void RunThreadGetBackupFileName(object objRow)
        {
            try
            {
                DataGridViewRow row = (DataGridViewRow)objRow;
                Common.Device dev = (Common.Device)row.Cells[colDevID.Index].Value;
                Thread.Sleep(5000);
                RunGetBackupFileName(row, dev.DevID);
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("RunThreadGetBackupFileName {0}", ee.ToString()));
            }
        }

        /// <summary>
        /// Requests one chunk of the current file from the device. When the list is used up, it
        /// ends the backup stage or starts the step that UpdateTypee calls for.
        /// </summary>
        void RunGetBackupFile(DataGridViewRow row, ushort sDevID, UPGRADE_ZWJ.CmdDefine.DATA_TYPE dataType, uint nOffset)
        {
            UpdateDevInfo di = UpdateInfo(row);

            if ((di.ClientUpgrade == null) || (!di.ClientUpgrade.Connected))
            {
                Common.LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunGetBackupFile failed"));
                return;
            }

            // While the index is inside the list, Count is at least 1, so the progress division is
            // safe. Example: index 2 of 8 gives 25.
            if (di.CurrZwjFileIndex < di.ListZwjFileName.Count)
            {
                SetStatus(row, UpdateZwjStatus.type.GetZwjFile, "");
                UpdateProgress(row, di.CurrZwjFileIndex * 100 / di.ListZwjFileName.Count);
                // Only the first chunk of a file, DataType 0 at offset 0, is logged at hit level.
                // Later chunks and the end request go to debug.
                if(dataType == 0 && nOffset == 0)
                {
                    Common.LogFile.LogHit(string.Format("设备{0}平滑升级发送获取中位机文件{1}数据", sDevID, Common.StrChg.ByteToStr(di.ListZwjFileName[di.CurrZwjFileIndex].FileName)));
                }
                else
                {
                    Common.LogFile.LogDebug(string.Format("设备{0}平滑升级发送获取中位机文件{1}数据,dataType:{2},offset:{3}", sDevID,
                        Common.StrChg.ByteToStr(di.ListZwjFileName[di.CurrZwjFileIndex].FileName), dataType, nOffset));
                }
                UPGRADE_ZWJ.PacketGetZwjBackupFile fileName = new UPGRADE_ZWJ.PacketGetZwjBackupFile((byte)UpdateInfo(row).OldDevType);
                fileName.DevID = sDevID;
                fileName.DataType = dataType;
                fileName.Guid = di.GUID;
                fileName.Offset = nOffset;
                // Each request repeats the listed length and name so the device knows which file
                // and range to serve.
                fileName.FileLen = di.ListZwjFileName[di.CurrZwjFileIndex].FileLen;
                fileName.FileName = di.ListZwjFileName[di.CurrZwjFileIndex].FileName;
                (di.ClientUpgrade as OnLineEx).SendCmd(fileName);
            }
            else
            {
                // All listed files are done. In BackupData mode the row finishes here and no
                // upgrade step follows.
                UpdateProgress(row, 100);

                if(_type == Type.BackupData)
                {
                    SetStatus(row, UpdateZwjStatus.type.Finish, string.Empty);
                    return;
                }

                // ZWJ_4S_1X_To_2X then pulls the same file list from the server into the fixed
                // Liunx\<tftpPath>\UpZwj\<id> folder, starting again from file 0 with a fresh CRC
                // and retry count.
                if (di.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
                {
                   
                    di.CurrZwjFileIndex = 0;
                    di.Crc32.Reset();

                    di.ZwjFileDir = "Liunx\\" + _tftpPath + "\\UpZwj\\" + sDevID.ToString();
                    DirectoryInfo di2 = new DirectoryInfo(di.ZwjFileDir);
                    di2.Create();
                    ReleaseTempFile(row);

                    di.RepeatedCount = 0;
                    RunGetSvrBaclupFile(row, sDevID, 0, 0);
                    return;
                }
                else if (di.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)
                {
                    // ZWJ_4S_2X_To_3X goes on only if a device of NewDevType with this id is
                    // already online. Otherwise the row waits in WaitChangeZwj.
                    Common.Device dev = _client.LookForDev(di.NewDevType, sDevID);

                    if ((dev != null) && dev.IsOnline)
                    {
                        RunSetDevInfo(row, di.NewDevType, sDevID, true);
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.WaitChangeZwj, "");
                    }
                    return;
                }
                else if (di.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_2X)
                {
                    // For ZWJ_4S_2X_To_2X, _isTftp4S_2 chooses between sending a TFTP path for the
                    // device to fetch from and sending _zwjBuf directly.
                    if(_isTftp4S_2)
                    {
                        SetStatus(row, UpdateZwjStatus.type.SetTftp, string.Empty);
                        _client.SendSetTftp(di.OldDevType, sDevID, Common.FtpUpgradeType.UpgradeType.BIG_ZWJ_FILE, _tftpPath, _tftpPort);
                        Common.LogFile.LogHit(string.Format("设备{0} 发送TFTP路径：{1}", sDevID, _tftpPath));
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.SendFile, string.Empty);
                        _client.SendUpdateZwj((byte)di.OldDevType, sDevID, _zwjBuf);
                    }
                    return;
                }
                else if (di.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_3X_To_3X)
                {
                    SetStatus(row, UpdateZwjStatus.type.SetTftp, string.Empty);
                    _client.SendSetTftp(di.OldDevType, sDevID, Common.FtpUpgradeType.UpgradeType.BIG_ZWJ_FILE, _tftpPath, _tftpPort);
                    Common.LogFile.LogHit(string.Format("设备{0} 发送TFTP路径：{1}", sDevID, _tftpPath));
                    return;
                }
				else if (di.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N)
				{
					SetStatus(row, UpdateZwjStatus.type.SetTftp, string.Empty);
					_client.SendSetTftp(di.OldDevType, sDevID, Common.FtpUpgradeType.UpgradeType.BIG_ZWJ_FILE, _tftpPath, _tftpPort);
					Common.LogFile.LogHit(string.Format("设备{0} 发送TFTP路径：{1}", sDevID, _tftpPath));
					return;
				}
                else
                {
					
					// Any other upgrade type sends _zwjBuf directly. When the upgrade file version
					// is VER_2X, the channel status of the device's channels is reset first.
					UpdateProgress(row, 0);

					List<Common.Channel> chls = _client.LookForChls(di.OldDevType, sDevID);

					if (UpgradeFile4SVer == ZWjVersion.VER_2X)
					{
						_client.SendResetChlStatus(chls, true);
					}
					SetStatus(row, UpdateZwjStatus.type.SendFile, string.Empty);
					_client.SendUpdateZwj((byte)di.OldDevType, sDevID, _zwjBuf);				
				}
            }
        }
        
        /// <summary>
        /// Moves the device download forward one chunk at a time. A DataType 0 reply leads to the
        /// next chunk or to the end request. Any other reply moves to the next file.
        /// </summary>
        void OnRespGetZwjBackupFile(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                Common.LogFile.LogErr("OnRespGetZwjBackupFile failed");
                return;
            }
            Common.LogFile.LogDebug(string.Format("设备{0}平滑升级获取中位机文件数据回应", sDevID));
            // Drops replies that arrive after the row has left GetZwjFile.
            if (UpgradeStatus(row) != UpdateZwjStatus.type.GetZwjFile)
            {
                Common.LogFile.LogErr(string.Format("OnRespGetZwjBackupFile 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }
            UPGRADE_ZWJ.PacketGetZwjBackupFileResp resp = e.Msg1 as UPGRADE_ZWJ.PacketGetZwjBackupFileResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    Common.LogFile.LogErr(string.Format("OnRespGetZwjBackupFile e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("OnRespGetZwjBackupFile e.Msg1 is not Packet"));
                }
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            UpdateDevInfo di = UpdateInfo(row);

            if (resp.Result > 0)
            {
                Common.LogFile.LogErr(string.Format("设备{0}平滑升级获取中位机文件数据回应:{1}", sDevID, resp.Result));
                // The post-increment allows three retries. Counts 0, 1 and 2 pass and are logged
                // as the 1st to 3rd retry. The fourth failure, with count 3, fails the row. Each
                // retry restarts the current file at offset 0 with DataType 0.
                if (di.RepeatedCount++ < 3)
                {
                    Common.LogFile.LogHit(string.Format("设备{0} 第{1}次重复获取文件", sDevID, di.RepeatedCount));
                    RunGetBackupFile(row, sDevID, 0, 0);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                }
                return;
            }

            // An index past the end of the list is treated like a DataType 1 reply and moves on to
            // the next file.
            if ((resp.DataType == 0) && (di.CurrZwjFileIndex < di.ListZwjFileName.Count))
            {
                // Uses the FileDataLen reported in the reply. Example: FileLen 1000, offset 600
                // and 400 bytes reach 1000, so a DataType 1 request at offset 0 follows. With only
                // 300 bytes, the next chunk is requested at 900.
                if (resp.Offset + resp.FileDataLen >= di.ListZwjFileName[di.CurrZwjFileIndex].FileLen)
                {
                    RunGetBackupFile(row, sDevID, (UPGRADE_ZWJ.CmdDefine.DATA_TYPE)1, 0);
                }
                else
                {
                    RunGetBackupFile(row, sDevID, (UPGRADE_ZWJ.CmdDefine.DATA_TYPE)0, resp.Offset + resp.FileDataLen);
                }
            }
            else
            {
                // The file is done. The next file starts with a fresh retry budget.
                di.CurrZwjFileIndex++;
                di.RepeatedCount = 0;
                RunGetBackupFile(row, sDevID, 0, 0);
            }
        }
        
        void OnRespSetUpgradeFile(NetEvent e, ushort sDevID)
        {
        }

        /// <summary>
        /// Requests one chunk of the current listed file from the server. After the last file it
        /// starts the step that UpdateTypee or Recovery mode calls for.
        /// </summary>
        void RunGetSvrBaclupFile(DataGridViewRow row, ushort sDevID, UPGRADE_ZWJ.CmdDefine.DATA_TYPE dataType, uint nOffset)
        {
            UpdateDevInfo di = UpdateInfo(row);

            if ((di.ClientUpgrade == null) || (!di.ClientUpgrade.Connected))
            {
                Common.LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunGetSvrBaclupFile failed"));
                return;
            }

            if (di.CurrZwjFileIndex < di.ListZwjFileName.Count)
            {
                SetStatus(row, UpdateZwjStatus.type.GetSvrFile, "");
                UpdateProgress(row, di.CurrZwjFileIndex * 100 / di.ListZwjFileName.Count);
                string strFileName = Common.StrChg.ByteToStr(di.ListZwjFileName[di.CurrZwjFileIndex].FileName);
                // Only offset 0 is logged at hit level. Later chunks and the end request, which is
                // sent at offset 0, show offsets in the debug log.
                if(nOffset == 0)
                {
                    Common.LogFile.LogHit(string.Format("设备{0}平滑升级发送从服务器获取中位机文件{1}数据", sDevID, strFileName));
                }
                else
                {
                    Common.LogFile.LogDebug(string.Format("设备{0}平滑升级发送从服务器获取中位机文件{1}数据,offset:{2}", sDevID, strFileName, nOffset));
                }
                UPGRADE_ZWJ.PacketGetSvrBackupFile fileName = new UPGRADE_ZWJ.PacketGetSvrBackupFile((byte)UpdateInfo(row).OldDevType);
                fileName.DevID = sDevID;
                fileName.DataType = dataType;
                fileName.Guid = di.GUID;
                fileName.Offset = nOffset;
                fileName.FileLen = di.ListZwjFileName[di.CurrZwjFileIndex].FileLen;
                fileName.FileName = di.ListZwjFileName[di.CurrZwjFileIndex].FileName;
                (di.ClientUpgrade as OnLineEx).SendCmd(fileName);
            }
            else
            {
                UpdateProgress(row, 100);

                // ZWJ_4S_1X_To_2X first zips the downloaded flash folder and waits for that to
                // finish. Only then is the TFTP path sent with the old device type.
                if (di.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
                {
                    CompressZwjFlashFile(sDevID);
                    SetStatus(row, UpdateZwjStatus.type.SetTftp, string.Empty);
                    _client.SendSetTftp(di.OldDevType, sDevID, Common.FtpUpgradeType.UpgradeType.BIG_ZWJ_FILE, _tftpPath, _tftpPort);
                    Common.LogFile.LogHit(string.Format("设备{0} 发送TFTP路径：{1}", sDevID, _tftpPath));
                }
                else if (di.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)
                {
                    // ZWJ_4S_2X_To_3X sends the TFTP path for the new device type with
                    // BIG_MBB_FILE, and the row waits in WaitZwjSecondRestart.
                    SetStatus(row, UpdateZwjStatus.type.WaitZwjSecondRestart, string.Empty);
                    _client.SendSetTftp(di.NewDevType, sDevID, Common.FtpUpgradeType.UpgradeType.BIG_MBB_FILE, _tftpPath, _tftpPort);
                    Common.LogFile.LogHit(string.Format("设备{0} 发送TFTP路径：{1}", sDevID, _tftpPath));
                }
                else if((_type == Type.Recovery) && 
                    ((GetZwjOldVerType(row) == ZWjVersion.ZWJ_4S_2X) || 
					(GetZwjOldVerType(row) == ZWjVersion.ZWJ_4S_3X) || 
				 	(GetZwjOldVerType(row) == ZWjVersion.ZWJ_4S_N)) )
                {
                    // In Recovery mode on ZWJ_4S_2X, ZWJ_4S_3X or ZWJ_4S_N, the TFTP path is sent
                    // with upgrade type value 2.
                    SetStatus(row, UpdateZwjStatus.type.SetTftp, string.Empty);
                    _client.SendSetTftp(di.OldDevType, sDevID, (Common.FtpUpgradeType.UpgradeType)2, _tftpPath, _tftpPort);
                    Common.LogFile.LogHit(string.Format("设备{0} 发送TFTP路径：{1}", sDevID, _tftpPath));
                }
                else
                {
                    // Every other case resets progress and passes on to RunChangeZwjFile.
                    UpdateProgress(row, 0);
                    RunChangeZwjFile(row, sDevID);
                }
            }
        }
        
        /// <summary>
        /// Runs 7za.exe from the startup folder with the 7-Zip "a -tzip" command. It zips the
        /// device's flash folder under ZwjUpgradeTempDir into
        /// Liunx\&lt;tftpPath&gt;\flash_&lt;id&gt;.zip. The paths are quoted so spaces are allowed,
        /// and the call blocks until the process exits.
        /// </summary>
        void CompressZwjFlashFile(ushort sDevID)
        {
            string zipFileName = "Liunx\\" + _tftpPath + "\\flash_" + sDevID.ToString() + ".zip";
            Process cmd = new Process();
            cmd.StartInfo.FileName = Application.StartupPath + "\\7za.exe";
            cmd.StartInfo.Arguments = " a -tzip \"" + zipFileName + "\" \"" + Common.BTS.ZwjUpgradeTempDir() + "\\" + _tftpPath + "\\UpZwj\\" + sDevID.ToString() + "\\flash\"";
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.CreateNoWindow = true;
            Common.LogFile.LogHit(string.Format("设备{0} 压缩文件:{1}", sDevID, cmd.StartInfo.Arguments));
            cmd.Start();
            cmd.WaitForExit();
        }

        /// <summary>
        /// Handles server chunk replies. It adds each chunk to the running CRC, saves it and asks
        /// for the next one. On the end reply it compares the server's CRC with the computed one
        /// before moving to the next file.
        /// </summary>
        void OnRespGetSvrBaclupFile(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                Common.LogFile.LogErr("OnRespGetSvrBaclupFile failed");
                return;
            }
            if (UpgradeStatus(row) != UpdateZwjStatus.type.GetSvrFile)
            {
                Common.LogFile.LogErr(string.Format("OnRespGetSvrBaclupFile 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }
            UPGRADE_ZWJ.PacketGetSvrBackupFileResp resp = e.Msg1 as UPGRADE_ZWJ.PacketGetSvrBackupFileResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    Common.LogFile.LogErr(string.Format("OnRespGetSvrBaclupFile e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("OnRespGetSvrBaclupFile e.Msg1 is not Packet"));
                }
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            UpdateDevInfo di = UpdateInfo(row);

            if (resp.Result > 0)
            {
                Common.LogFile.LogErr(string.Format("设备{0}平滑升级从服务器获取中位机文件数据回应:{1},offset:{2}", sDevID, resp.Result, resp.Offset));
                // Allows three retries, as in the device download. The CRC is reset before each
                // retry because the file restarts at offset 0 and every chunk is hashed again.
                if (di.RepeatedCount++ < 3)
                {
                    Common.LogFile.LogErr(string.Format("设备{0} 第{1}次重复获取文件", sDevID, di.RepeatedCount));
                    di.Crc32.Reset();
                    RunGetSvrBaclupFile(row, sDevID, 0, 0);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                }
                return;
            }

            if ((resp.DataType == 0) && (di.CurrZwjFileIndex < di.ListZwjFileName.Count))
            {
                // The CRC is updated before the chunk is saved. A later retry starts from a reset
                // CRC, so a partly hashed file is never compared.
                di.Crc32.CalcCrc32(resp.FileData);

                // A failed save stops the row at once, without retry.
                if (!SaveZwjFile(row, resp))
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }

                // Unlike the device path, this uses the real byte count of FileData to find the
                // next offset and whether the file is complete.
                if (resp.Offset + resp.FileData.Length >= di.ListZwjFileName[di.CurrZwjFileIndex].FileLen)
                {
                    RunGetSvrBaclupFile(row, sDevID, (UPGRADE_ZWJ.CmdDefine.DATA_TYPE)1, 0);
                }
                else
                {
                    RunGetSvrBaclupFile(row, sDevID, (UPGRADE_ZWJ.CmdDefine.DATA_TYPE)0, resp.Offset + (uint)resp.FileData.Length);
                }
            }
            else
            {
                // The end reply carries the server's CRC32 in the first four bytes of FileData.
                UInt32 nCrc32 = BitConverter.ToUInt32(resp.FileData, 0);

                // The CRC must match the value built from every chunk of this file. A mismatch
                // fails the row, and the file is not fetched again.
                if (di.Crc32.Get() != nCrc32)
                {
                    Common.LogFile.LogErr(string.Format("设备{0} 从服务器获取中位机文件CRC32校验失败，获取到的CRC32为{1},计算的CRC32为:{2}",
                        sDevID, nCrc32, UpdateInfo(row).Crc32.Get()));
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }
                ReleaseTempFile(row);
                

                // Resets the CRC and the retry count per file, so each file is checked and retried
                // on its own.
                di.CurrZwjFileIndex++;
                UpdateInfo(row).Crc32.Reset();
                di.RepeatedCount = 0;
                RunGetSvrBaclupFile(row, sDevID, 0, 0);
            }
        }
    }
}
