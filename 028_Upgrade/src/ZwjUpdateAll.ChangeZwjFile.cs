/*
 * Runs the backup-file stage of a per-device upgrade. It writes downloaded chunks to disk, runs a
 * Python script to convert the files when their stored format version differs from _ZwjBinVer, and
 * optionally reads channel-move records. It then streams the files back to the device in chunks,
 * ending each file with a CRC packet. All per-row state lives in the UpdateDevInfo that
 * UpdateInfo(row) returns: the file list, current index, open stream with writer and reader, CRC
 * accumulator and retry count. Progress is a request/response chain in which each Run… method
 * sends one packet and the matching OnResp… handler chooses the next send. Conversion runs on a
 * background thread and reports back through OnChangeZwjFileFinish.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;
using Network;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using UPGRADE_ZWJ;
using System.IO;


namespace Upgrade
{
    public partial class ZwjUpdateAll : Form
    {
        /// <summary>
        /// Writes one received chunk into the file at CurrZwjFileIndex of ListZwjFileName. The file
        /// is opened lazily on the first chunk and reused for later ones. Returns false when the
        /// index is past the list, when the name resolves outside ZwjFileDir, or when any exception
        /// occurs, such as an I/O failure.
        /// </summary>
        private bool SaveZwjFile(DataGridViewRow row,PacketGetSvrBackupFileResp resp)
        {
            try
            {
                UpdateDevInfo info = UpdateInfo(row);
                // An index at or past the list count means there is no file entry to write into,
                // so the chunk is refused rather than indexing out of range.
                if (info.CurrZwjFileIndex >= info.ListZwjFileName.Count)
                {
                    LogFile.LogErr(string.Format("设备{0} 保存中位机文件失败，当前文件序号{1},文件总数:{2}", row.Cells[colDevID.Index].Value, info.CurrZwjFileIndex,info.ListZwjFileName.Count));
                    return false;
                }
                // A null FileWriter means no file is open for the current index yet, so this chunk
                // starts a new file; later chunks skip this block and reuse the open stream.
                if (info.FileWriter == null)
                {
                    ReleaseTempFile(row);
                    // Unlike CheckZwjFileVer and RunSetZwjBackupFile, this join inserts a
                    // backslash between ZwjFileDir and the file name.
                    string strFileName = info.ZwjFileDir + "\\" + StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName);
                    // The name comes from the received packet, so a name with segments such as
                    // "..\\" that resolve outside ZwjFileDir is rejected before anything is
                    // created on disk.
                    if (!IsPathUnderDir(info.ZwjFileDir, strFileName))
                    {
                        LogFile.LogErr(string.Format("设备{0} 保存中位机文件失败，文件路径不在目录{1}内:{2}", row.Cells[colDevID.Index].Value, info.ZwjFileDir, strFileName));
                        return false;
                    }
                    // The file name may contain subdirectories; Create builds every missing level
                    // and does not fail when the directory already exists.
                    DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(strFileName));
                    dir.Create();                    

                    // The file opens with Create, so an existing file is truncated and no
                    // bytes from an earlier run remain beyond the last chunk written.
                    info.FStream = new FileStream(strFileName, FileMode.Create, FileAccess.ReadWrite);
                    info.FileWriter = new MyBinaryWriter(info.FStream);
                    info.FileReader = new MyBinaryReader(info.FStream);
                    LogFile.LogDebug(string.Format("设备{0} 平滑升级开始接收文件:{1}", row.Cells[colDevID.Index].Value, strFileName));
                }
                LogFile.LogDebug(string.Format("设备{0} 平滑升级开始写文件, offset:{1}, lenght:{2}", row.Cells[colDevID.Index].Value,resp.Offset,resp.FileData.Length));
                // Writing at the offset the response carries places each chunk at its own position
                // in the file, not just after the previous write.
                info.FileWriter.Seek((int)resp.Offset, SeekOrigin.Begin);
                info.FileWriter.Write(resp.FileData);
                return true;
            }            
            catch (Exception ex)
            {
                LogFile.LogErr("保存中位机文件失败");
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Both paths are normalised with GetFullPath, so relative parts and ".." segments are
        /// resolved before comparing. A separator is appended to the base so that "C:\\d\\5" does
        /// not accept "C:\\d\\55\\f". An empty base means the current directory. The ordinal
        /// case-insensitive compare matches Windows path rules. A path equal to the base itself
        /// returns false, because it lacks the trailing separator.
        /// </summary>
        private static bool IsPathUnderDir(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Entry point of the conversion step. It resets the file index, CRC and temp file.
        /// Recovery skips conversion and sends the files at once, and so does a stored version
        /// already equal to _ZwjBinVer. Version 0 marks the row failed. Any other version starts
        /// the background conversion thread. Callers start a file send by passing 0 as endFlag and
        /// offset.
        /// </summary>
        private void RunChangeZwjFile(DataGridViewRow row, ushort sDevID)
        { 
            UpdateDevInfo info = UpdateInfo(row);
            info.CurrZwjFileIndex = 0;

            info.Crc32.Reset();
            ReleaseTempFile(row);

            if (_type == Type.Recovery)
            {
                info.RepeatedCount = 0;
                RunSetZwjBackupFile(row, sDevID, 0, 0);
                return;
            }   
            LogFile.LogHit(string.Format("设备{0}平滑升级转换中位机文件", sDevID));
            SetStatus(row, UpdateZwjStatus.type.ChangeFile);

            //检查文件版本应用
            int nVer = CheckZwjFileVer(row);
            // CheckZwjFileVer returns 0 for every failure, so a read error, an empty list and a
            // version newer than the target all end here.
            if ( nVer==0)
            {
                LogFile.LogErr(string.Format("设备{0} 要转换的中位机文件版本为0",sDevID));
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            if (nVer == _ZwjBinVer)
            {
                LogFile.LogHit(string.Format("设备{0} 中位机文件版本都为{1}，不需要转换",sDevID,nVer ));
                info.RepeatedCount = 0;
                RunSetZwjBackupFile(row, sDevID, 0, 0);
                return ;
            }

            // Conversion can take up to the 20-minute wait in ChangeFileToNext, so it runs off the
            // UI thread. IsBackground lets the application exit without waiting for it.
            Thread thread = new Thread(RunChangeZwjFileThread) { IsBackground = true };
            thread.Start(row);
        }
        /// <summary>
        /// Reads the first four bytes of the first listed file as a little-endian Int32
        /// (BinaryReader's byte order). A missing file, a file shorter than four bytes or an empty
        /// list gives 0. A version above _ZwjBinVer also gives 0, since only upward conversion is
        /// allowed. The name is appended to ZwjFileDir with no separator inserted.
        /// </summary>
        private int CheckZwjFileVer(DataGridViewRow row)
        {
            FileStream fs = null;
            BinaryReader reader = null;
            try
            {
                UpdateDevInfo info = UpdateInfo(row);
                if (info.ListZwjFileName.Count <= 0)
                {
                    LogFile.LogErr(string.Format("设备{0} 平滑升级检查中位机文件版本失败，文件数量为0", row.Cells[colDevID.Index].Value));
                    return 0;
                }
                string fileName = UpdateInfo(row).ZwjFileDir + StrChg.ByteToStr(UpdateInfo(row).ListZwjFileName[0].FileName);
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(fs);
                int nFileVer = reader.ReadInt32();
                if (nFileVer > _ZwjBinVer)
                {
                    LogFile.LogErr(string.Format("设备{0} 平滑升级不支持中位机文件版本{1}转换为{2}", row.Cells[colDevID.Index].Value, nFileVer, _ZwjBinVer));
                    return 0;
                }
                LogFile.LogHit(string.Format("设备{0} 平滑升级，中位机文件版本{1}升级到{2}", row.Cells[colDevID.Index].Value, nFileVer, _ZwjBinVer));
                return nFileVer;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
            finally
            {
                // The reader and stream are closed in finally so the file is released on every
                // return path, including the early version-too-new return.
                if (reader!=null)
                    reader.Close();
                if (fs!=null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Runs on the background thread started by RunChangeZwjFile. The finally block always
        /// reports to OnChangeZwjFileFinish. An early return or an exception therefore still ends
        /// the row's step, with bResult left false.
        /// </summary>
        private void RunChangeZwjFileThread(object objRow)
        {
            bool bResult = false;
            DataGridViewRow row = (DataGridViewRow)objRow;
            ushort sDevID = ((ChlBase)row.Cells[colDevID.Name].Value).DevID;
            try
            {
                using (FuncTime f = new FuncTime("转换中位机文件"))
                {
                    // FuncTime wraps only the script run, so the one-second pause and the marker
                    // check are outside the timed span.
                    if (!ChangeFileToNext(row))
                        return;
                }
                Thread.Sleep(1000);
                string s = UpdateInfo(row).ZwjFileDir + "\\Done";
                // Success is judged by a Done file in ZwjFileDir, not by the script's exit code,
                // which is never read.
                if (File.Exists(s))
                {
                    // Channel-move records are needed only when the device type changes. If they
                    // cannot be read, the return leaves bResult false and the Done file in place.
                    if (UpdateInfo(row).OldDevType != UpdateInfo(row).NewDevType)
                    {
                        if (!GetMoveChl(row, sDevID))
                            return;
                    }
                    LogFile.LogHit(string.Format("设备{0} 删除文件:{1}", row.Cells[colDevID.Index].Value, s));
                    // Deleting the marker stops a later conversion of the same directory from
                    // being judged successful by a leftover file.
                    File.Delete(s);
                    bResult = true;
                }
                else
                {
                    LogFile.LogErr(string.Format("设备{0} {1}文件不存在，转换文件版本失败", row.Cells[colDevID.Index].Value,s));
                    bResult = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("设备{0} 转换升级文件异常", row.Cells[colDevID.Index].Value));
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                OnChangeZwjFileFinish(row, sDevID, bResult);
            }
        }
        /// <summary>
        /// Builds the arguments as: quoted script path, quoted ZwjFileDir, target version, then
        /// NewTestID when the device type changes or 0 otherwise. For example, directory D, version
        /// 3 and the same type give "\"…\\convertall.py\" \"D\" 3 0". The debug setting looks for
        /// the script one directory above the executable.
        /// </summary>
        private bool ChangeFileToNext(DataGridViewRow row)
        {
            string scriptPath = BTS.ExePath() + "\\pyzwjupdate\\convertall.py";
            if (TestSimuIni.IsBTSClientDebug())
            {
                scriptPath = BTS.ExePath() + "\\..\\pyzwjupdate\\convertall.py";
            }
            string args = "\"" + scriptPath + "\" " + "\"" + UpdateInfo(row).ZwjFileDir + "\"" + " " + this._ZwjBinVer.ToString();
            if (UpdateInfo(row).OldDevType != UpdateInfo(row).NewDevType)
            {
                args = args + " " + UpdateInfo(row).NewTestID.ToString();
            }
            else
            {
                args += " 0";
            }
            
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "C:\\Python34\\python.exe";
            startInfo.Arguments = args;
            startInfo.WorkingDirectory = "";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;

            Process process = System.Diagnostics.Process.Start(startInfo);
            LogFile.LogHit(string.Format("设备{0} 平滑升级执行命令:{1} {2}", row.Cells[colDevID.Index].Value, startInfo.FileName, startInfo.Arguments));
            if (process == null)
            {
                LogFile.LogErr(string.Format("设备{0} 调用Python转换中位机文件失败", row.Cells[colDevID.Index].Value));
                return false;
            }
            // 1200000 ms is 20 minutes. The result is true only when the process exits within that
            // time; the exit code is not checked and a timed-out process is not stopped here.
            bool bResult = process.WaitForExit(1200000);
            if (!bResult)
            {
                LogFile.LogErr(string.Format("设备{0} 平滑升级执行命令失败",row.Cells[colDevID.Index].Value));
            }
            return bResult;
        }
        /// <summary>
        /// Parses dataSerial.txt into ListMoveChl, one move per valid line. A line such as
        /// "2-15-0-1234-7" gives unit 2, channel 15, test ID 1234 and sequence ID 7. Bad lines are
        /// logged and skipped. Only an exception, such as a missing file, returns false. An empty
        /// file succeeds with an empty list.
        /// </summary>
        private bool GetMoveChl(DataGridViewRow row, ushort sDevID)
        {
            StreamReader sr = null;
            try
            {
                // The list is cleared first so a repeated conversion does not append duplicate
                // moves.
                UpdateInfo(row).ListMoveChl.Clear();
                sr = new StreamReader(UpdateInfo(row).ZwjFileDir + "\\dataSerial.txt", Encoding.Default);
                string line;
                int nLineNo = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    nLineNo++;
                    string[] args = line.Split('-');

                    //单元号-通道号-辅助通道号-测试ID-SeqID。
                    if (args.Count() != 5)
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数错误:{2}",sDevID,nLineNo, line));
                        continue;
                    }
                    // A failed TryParse leaves 0, so the zero checks here and for channel and test
                    // ID also reject non-numeric text. They likewise reject out-of-range values
                    // such as a unit of 300, which does not fit a byte.
                    byte bUnit = 0;
                    byte.TryParse(args[0], out bUnit);
                    if (bUnit == 0)
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数单元号为0:{2}", sDevID, nLineNo, line));
                        continue;
                    }
                    int nChlID = 0;
                    int.TryParse(args[1], out nChlID);
                    if (nChlID == 0)
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数通道号为0:{2}", sDevID, nLineNo, line));
                        continue;
                    }
                    // The sub-channel must parse, but its value is not stored in the move.
                    byte bSubChlID = 0;
                    if (!byte.TryParse(args[2],out bSubChlID))
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数辅助通道号解析失败:{2}", sDevID, nLineNo, line));
                        continue;
                    }
                    uint nTestID = 0;
                    uint.TryParse(args[3], out nTestID);
                    if (nTestID == 0)
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数测试ID为0:{2}", sDevID, nLineNo, line));
                        continue;
                    }
                    uint nSeqID = 0;

                    if (!uint.TryParse(args[4], out nSeqID))
                    {
                        LogFile.LogErr(string.Format("设备{0} Done文件第{1}行参数SeqID解析失败:{2}", sDevID, nLineNo, line));
                        continue;
                    }
                    PacketSetChlMove.MoveChlInfo move = new PacketSetChlMove.MoveChlInfo();
                    move.MoveFromDevType = (byte)UpdateInfo(row).OldDevType;

                    // Compares enum values, so every type ordered at or above FT_4S_12 takes the
                    // IDs from sDevID alone. For example, 0x0203 gives device 3 and unit 2 from
                    // the high byte. Lower types keep the low byte as device ID and take the unit
                    // from the line.
                    if (UpdateInfo(row).OldDevType >= DevType.type.FT_4S_12){                        
                        move.MoveFromDevID = (byte)sDevID;
                        move.MoveFromUnitID = (byte)(sDevID>>8);
                    }
                    else
                    {
                        move.MoveFromDevID = (byte)sDevID;
                        move.MoveFromUnitID = bUnit;
                    }

                    move.MoveFromChlID = (byte)nChlID;
                    move.MoveFromTestID = nTestID;
                    move.MoveFromSeqID = nSeqID;

                    move.MoveToDevType = (byte) UpdateInfo(row).NewDevType;
                    // The destination uses the same split, chosen by NewDevType, so source and
                    // destination can use different rules when the two types sit on opposite sides
                    // of FT_4S_12.
                    if (UpdateInfo(row).NewDevType >= DevType.type.FT_4S_12)
                    {
                        
                        move.MoveToDevID = (byte)sDevID;
                        move.MoveToUnitID = (byte)(((ushort) sDevID) >> 8);
                    }
                    else
                    {
                        move.MoveToDevID = (byte) (sDevID);
                        move.MoveToUnitID = bUnit;
                    }
                    // The channel number is kept, and every line moves to the single NewTestID,
                    // while each source keeps its own test and sequence ID.
                    move.MoveToChlID = (byte) nChlID;
                    move.MoveToTestID = UpdateInfo(row).NewTestID;
                    UpdateInfo(row).ListMoveChl.Add(move);                   
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            finally
            {
                if (sr!=null)
                    sr.Close();
            }
            return true;
        }

        /// <summary>
        /// Runs on the UI thread. When called from the conversion thread it re-invokes itself
        /// through Invoke and then returns, and it does nothing once the form is disposed or has no
        /// handle. On success it resets the index, CRC, temp file and progress. It then either
        /// sends channel moves from pack 0, when the device type changed, or starts sending the
        /// backup files.
        /// </summary>
        private void OnChangeZwjFileFinish(DataGridViewRow row,ushort sDevID, bool bResult)
        {
            try
            {
                if (IsDisposed)
                    return;
                if (InvokeRequired)
                {
                    if (!IsDisposed && IsHandleCreated)
                    {
                        Invoke(new DelegateChangeZwjFileFinish(OnChangeZwjFileFinish), row, sDevID,bResult);
                    }
                    return;
                }
                if (!bResult)
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }
                UpdateDevInfo info = UpdateInfo(row);
                info.CurrZwjFileIndex = 0;
                info.Crc32.Reset();
                ReleaseTempFile(row);
                UpdateProgress(row, 0);

                if (info.OldDevType != info.NewDevType)
                {
                    info.CurrMoveChlPackIndex = 0;
                    RunSetChlMove(row, sDevID);
                    return;
                }
                info.RepeatedCount = 0;
                RunSetZwjBackupFile(row, sDevID, 0, 0);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sends one SetZwjBackupFile packet. An ING packet carries the next chunk of the current
        /// file from nOffset. An END packet carries that file's CRC. Any other flag is sent with
        /// only DevID, Guid, flag and offset set here. When the client is disconnected it only logs
        /// and returns, leaving the row status unchanged.
        /// </summary>
        private void RunSetZwjBackupFile(DataGridViewRow row, ushort sDevID, CmdDefine.END_FLAG endFlag, uint nOffset)
        {
            UpdateDevInfo info = UpdateInfo(row);
            if (info.ClientUpgrade==null || !info.ClientUpgrade.Connected)
            {
                LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunSetZwjBackupFile failed"));
                return;
            }
            SetStatus(row, UpdateZwjStatus.type.SetZwjFile);

            PacketSetZwjBackupFile cmd = new PacketSetZwjBackupFile((byte)UpdateInfo(row).OldDevType);
            cmd.DevID = sDevID;
            cmd.Guid = info.GUID;
            cmd.FileEndFlag = endFlag;
            cmd.Offset = nOffset;
            string strFileName = string.Empty; ;
            if (endFlag == CmdDefine.END_FLAG.ING)
            {
                if (info.CurrZwjFileIndex >= info.ListZwjFileName.Count)
                {
                    LogFile.LogHit(string.Format("设备{0} 平滑升级发送中位机文件，当前文件序号:{1},文件总数:{2}", sDevID, info.CurrZwjFileIndex, info.ListZwjFileName.Count));
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }                
                // Opens the current file when none is open. Progress is based on files already
                // sent using integer division; for example, index 3 of 8 gives 37.
                if (info.FileWriter == null)
                {
                    UpdateProgress(row, info.CurrZwjFileIndex * 100 / info.ListZwjFileName.Count);
                    ReleaseTempFile(row);

                    strFileName = StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName);
                    string strFileName1 = info.ZwjFileDir + strFileName;
                    // When the listed name is missing, name + ".0" is tried. If that exists, the
                    // list entry itself is rewritten, so later chunks and the END packet carry the
                    // suffixed name.
                    if (!File.Exists(strFileName1))
                    {
                        strFileName1 = info.ZwjFileDir + strFileName +".0";
                        if (File.Exists(strFileName1))
                        {
                            LogFile.LogHit(string.Format("设备{0} 文件{1}不存在，添加.0后缀", sDevID, strFileName));
                            info.ListZwjFileName[info.CurrZwjFileIndex].FileName = StrChg.StrToByte(strFileName + ".0");
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("设备{0} 文件{1}不存在", sDevID, strFileName));
                            SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                            return;
                        }
                    }
                    if (!IsPathUnderDir(info.ZwjFileDir, strFileName1))
                    {
                        LogFile.LogErr(string.Format("设备{0} 文件{1}不在目录{2}内", sDevID, strFileName1, info.ZwjFileDir));
                        SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                        return;
                    }
                    LogFile.LogHit(string.Format("设备{0} 平滑升级开始发送文件:{1}", sDevID, strFileName1));
                    // The file exists by this point, so OpenOrCreate opens it without truncating,
                    // unlike SaveZwjFile's Create.
                    info.FStream = new FileStream(strFileName1, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    info.FileWriter = new MyBinaryWriter(info.FStream);
                    info.FileReader = new MyBinaryReader(info.FStream);
                }
                // nOffset comes from the previous response as its offset plus data length, so each
                // chunk continues where the device's acknowledged data ends.
                info.FStream.Seek((int)nOffset, SeekOrigin.Begin);

                int nFileRead = 1000;
                if (info.FStream.Length < nOffset + 1000)
                {
                    nFileRead = (int)nOffset + 1000 - (int)info.FStream.Length;
                }

                byte[] data = info.FileReader.ReadBytes(nFileRead);
                // The CRC accumulates over every chunk read for the file, so it must be reset
                // before a file is sent from offset 0. Resending any range without a reset would
                // count those bytes twice.
                info.Crc32.CalcCrc32(data, 0);
                strFileName = StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName);
                cmd.FileName = info.ListZwjFileName[info.CurrZwjFileIndex].FileName;
                cmd.FileData = data;
            }
            else if (endFlag == CmdDefine.END_FLAG.END)
            {
                if (info.CurrZwjFileIndex >= info.ListZwjFileName.Count)
                {
                    LogFile.LogErr(string.Format("设备{0} 平滑升级发送中位机文件，当前文件序号:{1},文件总数:{2}", sDevID, info.CurrZwjFileIndex, info.ListZwjFileName.Count));
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }

                LogFile.LogDebug(string.Format("设备{0} 平滑升级发送文件{1}完成", sDevID, StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName)));

                cmd.FileName = info.ListZwjFileName[info.CurrZwjFileIndex].FileName;
                // The END packet's data is the 4-byte CRC in BitConverter's byte order for this
                // machine.
                cmd.FileData = BitConverter.GetBytes(info.Crc32.Get());
            }
            LogFile.LogDebug(string.Format("设备{0} 平滑升级发送中位机文件{1},offset:{2},endFlag:{3}, length:{4}", sDevID, strFileName, nOffset, endFlag, cmd.FileData.Count()));
            info.ClientUpgrade.SendCmd(cmd);
        }

        /// <summary>
        /// Drives the send loop from the device's replies. Replies are ignored unless the row is in
        /// SetZwjFile. A reply with Result &gt; 0 restarts the current file. ING replies request
        /// the next chunk or send END once the file is covered. END replies move to the next file
        /// or send ALL_END. An ALL_END reply finishes the step.
        /// </summary>
        private void OnRespSetZwjBackupFile(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespSetZwjBackupFile failed");
                return;
            }
            LogFile.LogDebug(string.Format("设备{0}平滑升级发送中位机文件数据回应", sDevID));
            UpdateDevInfo info = UpdateInfo(row);
            if (UpgradeStatus(row) != UpdateZwjStatus.type.SetZwjFile)
            {
                LogFile.LogErr(string.Format("设备{0} OnRespSetZwjBackupFile 当前状态为:{1}", sDevID, UpgradeStatus(row)));
                return;
            }
            PacketSetZwjBackupFileResp resp = e.Msg1 as PacketSetZwjBackupFileResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    LogFile.LogErr(string.Format("OnRespSetZwjBackupFile e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    LogFile.LogErr("OnRespSetZwjBackupFile e.Msg1 is not Packet");
                }
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            if (resp.Result > 0)
            {
                LogFile.LogHit(string.Format("设备{0}平滑升级发送中位机文件数据回应:{1}", sDevID, resp.Result));
                // 重复发送
                if (info.RepeatedCount++ < 3)
                {
                    LogFile.LogHit(string.Format("设备{0} 第{1}次重复发送文件", sDevID, info.RepeatedCount));
                    // The restart resends the file from offset 0, so the CRC is reset to avoid
                    // counting those bytes again.
                    info.Crc32.Reset();
                    RunSetZwjBackupFile(row, sDevID, 0, 0);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                }
                return;
            }

            // 中位机文件分段传输
            if (resp.FileEndFlag == CmdDefine.END_FLAG.ING)
            {
                if (info.FStream == null)
                {
                    LogFile.LogErr(string.Format("设备{0} 平滑升级发送文件数据回应 _fileStream = null", sDevID));
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }
                // The file is finished when the acknowledged end reaches the stream length. For
                // example, with a length of 2500 and chunks at 0, 1000 and 2000, an ack of offset
                // 2000 and length 500 gives 2500, so END is sent. END reads nothing from the file,
                // so it is released first.
                if (resp.Offset + resp.FileDataLen >= (int)info.FStream.Length)
                {
                    ReleaseTempFile(row);
                    RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.END, 0);
                    return;
                }
                RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.ING, resp.Offset + resp.FileDataLen);
                return;
            }
            if (resp.FileEndFlag == CmdDefine.END_FLAG.END)
            {
                // This path is checked only for the entry right after a completed file, and only
                // once. An entry at index 0, or two such entries in a row, is still sent.
                info.CurrZwjFileIndex++;
                if (info.CurrZwjFileIndex < info.ListZwjFileName.Count)
                {
                    string fileName = StrChg.ByteToStr(info.ListZwjFileName[info.CurrZwjFileIndex].FileName);
                    if (fileName == "/flash/CycleData/TestIDMgr")
                    {
                        LogFile.LogHit(string.Format("设备{0} 过滤文件:{1}", sDevID, fileName));
                        info.CurrZwjFileIndex++;
                    }
                }

                // Each new file starts with a fresh CRC and retry count.
                if (info.CurrZwjFileIndex < info.ListZwjFileName.Count)
                {
                    info.Crc32.Reset();
                    info.RepeatedCount = 0;
                    RunSetZwjBackupFile(row, sDevID, 0, 0);
                    return;
                }
                RunSetZwjBackupFile(row, sDevID, CmdDefine.END_FLAG.ALL_END, 0);
            }
            else // 所有中位机文件发送结束
            {
                // Any flag other than ING or END lands here, in practice the reply to ALL_END. The
                // next status depends on the run type: smooth upgrade waits for a second restart,
                // everything else for a normal restart.
                UpdateProgress(row, 100);
                LogFile.LogHit(string.Format("设备{0} 平滑升级所有中位机文件发送完成:{1}", row.Cells[colDevID.Index].Value, resp.FileEndFlag));
                ReleaseTempFile(row);

                if (_type == Type.UpgradeSmooth)
                {
                    SetStatus(row, UpdateZwjStatus.type.WaitZwjSecondRestart);
                }
                else
                {
                    SetStatus(row, UpdateZwjStatus.type.WaitRestart);
                }
            }
        }
        private void OnRespSyncTestID(NetEvent e, ushort sDevID)
        {           
           
        }

        /// <summary>
        /// Requests one page of server backup version names. GottonVersionNum tells the server how
        /// many names have already been received, so repeated calls walk through the list.
        /// </summary>
        private void RunGetSvrFileVersion(DataGridViewRow row, ushort sDevID, uint nGottonFileCount)
        {
            if (UpdateInfo(row).ClientUpgrade == null || !UpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunGetSvrBaclupFile failed"));
                return;
            }

            LogFile.LogHit(string.Format("设备{0} 发送获取服务器备份版本信息，当前已获取数量:{1}", sDevID,nGottonFileCount));

            PacketGetSvrFileVersion cmd = new PacketGetSvrFileVersion((byte)UpdateInfo(row).OldDevType);
            cmd.GottonVersionNum = nGottonFileCount;
            
            UpdateInfo(row).ClientUpgrade.SendCmd(cmd);
        }

        /// <summary>
        /// Appends each returned page to _listVersionName and asks again with the new total. For
        /// example, a page of 10 leads to a request with 10. An empty page ends paging and offers
        /// the collected names in a dialog. A Result &gt; 0 only logs and does not change the row
        /// status. _listVersionName is not cleared here.
        /// </summary>
        private void OnRespGetSvrFileVersion(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetSvrFileVersion failed");
                return;
            }
            LogFile.LogDebug(string.Format("设备{0}平滑升级发送获取服务器备份版本信息回应", sDevID));

            PacketGetSvrFileVersionResp resp = e.Msg1 as PacketGetSvrFileVersionResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    LogFile.LogErr(string.Format("OnRespGetSvrFileVersion e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                    return;
                }
                LogFile.LogErr("OnRespGetSvrFileVersion e.Msg1 is not Packet");
                return;
            }
            if (resp.Result > 0)
            {
                LogFile.LogHit(string.Format("设备{0}平滑升级发送中位机文件数据回应:{1}", sDevID, resp.Result));                
                return;
            }

            if (resp.ListVersion.Count<=0)
            {
                SelVersion dlg = new SelVersion();
                dlg.ListVersion = _listVersionName;
                // Cancelling the dialog leaves the row and controls as they were. OK stores the
                // chosen version, disables the controls and sends it to the server.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this._isRunningUpdate = true;
                    this._RecoverSvrVersion = dlg.Version;
                    SetStatus(row, UpdateZwjStatus.type.Wait);
                    SetEnable(false);
                    RunSetCurSvrFileVersion(row);
                }
                return;
            }
            foreach (byte[] y in resp.ListVersion)
            {
                this._listVersionName.Add(StrChg.ByteToStr(y));
            }
            RunGetSvrFileVersion(row, sDevID, (uint)(this._listVersionName.Count));
        }
 
        /// <summary>
        /// Sends _RecoverSvrVersion, set by the version dialog, as the version the server should
        /// restore from. The status is set before sending so the reply handler can recognise it.
        /// </summary>
        private void RunSetCurSvrFileVersion(DataGridViewRow row)
        {
            if (UpdateInfo(row).ClientUpgrade == null || !UpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunGetZwjSn failed"));
                return;
            }
            SetStatus(row, UpdateZwjStatus.type.SetCurSvrFileVer);
            ushort sDevID = ((ChlBase)row.Cells[colDevID.Index].Value).DevID;
            LogFile.LogHit(string.Format("设备{0}平滑升级发送设置服务器备份文件版本", sDevID));

            PacketSetCurSvrFileVersion cmd = new PacketSetCurSvrFileVersion((byte)UpdateInfo(row).OldDevType);
            cmd.DevID = sDevID;
            
            cmd.FileVersion = StrChg.StrToByte(this._RecoverSvrVersion);
             
            UpdateInfo(row).ClientUpgrade.SendCmd(cmd);
        }
        /// <summary>
        /// Handles the reply to the version selection. Wrong status, a malformed packet or Result
        /// &gt; 0 fail or ignore the row. Otherwise it clears the file list and counters and starts
        /// fetching backup file names. Recovery of 4S 2X, 3X or N devices first points ZwjFileDir
        /// at a per-device directory.
        /// </summary>
        private void OnRespSetCurSvrFileVersion(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespSetCurSvrFileVersion failed");
                return;
            }
            if (UpgradeStatus(row) != UpdateZwjStatus.type.SetCurSvrFileVer)
            {
                LogFile.LogErr(string.Format("设备{0} OnRespSetCurSvrFileVersion 当前状态为:{1}", sDevID, UpgradeStatus(row)));
                return;
            }

            PacketSetCurSvrFileVersionResp resp = e.Msg1 as PacketSetCurSvrFileVersionResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    LogFile.LogErr(string.Format("OnRespSetCurSvrFileVersion e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    LogFile.LogErr("OnRespSetCurSvrFileVersion e.Msg1 is not Packet");
                }
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            if (resp.Result > 0)
            {
                LogFile.LogHit(string.Format("设备{0}平滑升级设置要恢复的文件版本回应:{1}", sDevID, resp.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            UpdateDevInfo info = UpdateInfo(row);
            if (_type == Type.Recovery && (GetZwjOldVerType(row) == ZWjVersion.ZWJ_4S_2X
                                           || GetZwjOldVerType(row) == ZWjVersion.ZWJ_4S_3X
                                           || GetZwjOldVerType(row) == ZWjVersion.ZWJ_4S_N))
            {
                // A relative directory named after the device ID. Both IsPathUnderDir and the file
                // streams resolve it against the process's current directory, so the path check
                // and the writes agree.
                info.ZwjFileDir = "Liunx\\" + _tftpPath + "\\UpZwj\\" + sDevID;                
                DirectoryInfo dir = new DirectoryInfo(info.ZwjFileDir);
                dir.Create();
                ReleaseTempFile(row);
                info.CurrXwjIndex = 0;
                info.CurrZwjFileType = UpdateDevInfo.ZwjFileType.DevInfo;
                info.GottonFileCount = 0;
                info.ListZwjFileName.Clear();
                UpdateProgress(row, 0);
                RunGetSvrBackupFileName(row, sDevID);
                return;
            }

            // Both branches reset the same fields before RunGetSvrBackupFileName, so the name
            // fetch always starts from an empty list at the DevInfo file type.
            info.CurrXwjIndex = 0;
            info.CurrZwjFileType = UpdateDevInfo.ZwjFileType.DevInfo;
            info.GottonFileCount = 0;
            info.ListZwjFileName.Clear();
            UpdateProgress(row, 0);
            RunGetSvrBackupFileName(row, sDevID);
        }
    }
}
