/*
 * Downloads one channel test into a local NDA file and can then export it. InitTaskSql reads the
 * test, step and range metadata from the server's MySQL tables. StartDownLoad opens the NDA file,
 * writes the head, device, auxiliary and test blocks, then runs a chain of stages tracked in
 * _progress: version and serial numbers over a Network.Client, GUID and SIM files through
 * DownloadStepGuidFileManager, then main and auxiliary records, either over a DownloadClient80
 * connection or, for the local address, straight from NDC files. Every network reply passes
 * through _downLoadClient_OnLineMsg and refreshes _lastActionTime, which OnTimer uses to resume a
 * stalled stage through ContinueOrOnTime. An earlier incomplete file for the same test can be
 * reused: its records are copied first and only the rest is requested. SetDownloadFinish ends the
 * data phase and moves, opens or remotely copies the file, or hands it to an external export
 * process whose reports return through OnExportProgress.
 */
using BTSZip;
using Common;
using Common.Ndc;
using Common.Nda;
using static Common.Version;
using MISC;
using Network;
using Proto;
using Steps;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static Common.Nda.NdaFile;

namespace BTS.DownLoad
{
    /// <summary>
    /// Holds one task's identity (device type, device, unit, channel, test), the metadata read for
    /// it, the NDA file it writes and the network clients it drives. It implements
    /// IStepDownloadGuidFile so the GUID file manager can report heartbeats and completion back to
    /// it. The fields below are shared by all the stage handlers, and nothing in this class guards
    /// them with locks, so calls for one task are expected to follow the stage order rather than
    /// overlap.
    /// </summary>
    public class DownloadTaskItem : IDisposable, IStepDownloadGuidFile
    {
        //NDC Read Lib
        private static int NdcToNda(
            IntPtr pSrcPath, //NDC的Path (SBitmap) Unicode
            uint dwFirstSeqID, //从这条序号往后读（这条序号的数据也包含） (SBitmap)
            IntPtr pDataBuf, //数据Buffer(TNdaData Buffer)
            uint dwMaxDataCount, //最多读多少条.(DWORD) 
            uint dwSeqAdd, //SeqID需要添加的数,目的:为了多个NDC和到一个NDA里面去时,SeqID的唯一性
            byte btAuxID //辅次通道的ID(BYTE) 
            )
        {
            // Forwards to NdcReader.NdcToNda. DownloadNdcC uses it to convert up to dwMaxDataCount
            // NDC records, starting at dwFirstSeqID, into the pinned NdaData29 buffer, and treats
            // the return value as the number of records converted. dwSeqAdd shifts sequence
            // numbers so that several chained NDC files can share one NDA sequence.
            return Common.Ndc.NdcReader.NdcToNda(pSrcPath, dwFirstSeqID, pDataBuf, dwMaxDataCount, dwSeqAdd, btAuxID);
        }

        public static int UnCompressAndWriteFile(
            IntPtr pCompressBuffer, //压缩数据指针(非空)(VOID*)
            uint nOriginalFileSize, //压缩数据长度(DWORD)
            IntPtr pUnCompressBuffer, //解压数据空间指针(非空)(VOID*)
            ref uint nUnCompressBufferSize //如果数据为空，赋予所需缓冲区大小，如果大于指定缓冲区大小(DWORD*)
            )
        {
            // Forwards to ZipPack. DecodeDataBuf passes the buffered compressed bytes and, in the
            // ref argument, the uncompressed length the server announced. It treats a return of 0
            // as a decompression failure and otherwise hands the value left in the ref argument to
            // SaveDf80 as the output length.
            return Common.ZipPack.UnCompressAndWriteFile(pCompressBuffer, nOriginalFileSize, pUnCompressBuffer, ref nUnCompressBufferSize);
        }

        public override string ToString()
        {
            // Identifies the task in log lines as devType-devID-unitID-chlID-testID followed by
            // NdaPath in parentheses. For example, unit 2, channel 7, test 15 prints the device
            // type and ID, then -2-7-15, then the path.
            return string.Format("{0}-{1}-{2}-{3}-{4}({5})", _devType, _devID, _unitID, _chlID, _testID, NdaPath);
        }

        /// <summary>
        /// Reasons a task ends. Text maps each non-zero value to a resource string, and
        /// SetDownloadFaild logs that text. Setting ErrCode clears ErrCodeStr and setting
        /// ErrCodeStr resets ErrCode, so a task carries either one of these codes or a free-text
        /// message, never both.
        /// </summary>
        public enum ErrType
        {
            undefine = 0, //正确
            noAnswer = 1, //服务器未应答
            noData = 2, //没有数据
            openDataFailed = 3, //打开数据库失败
            DataNotUploaded = 4,
            svrDisconnect = 5, //服务器未连接
            cannotFindFile = 6,
            offsetErr = 7, //偏移量超出范围
            dbErr = 8, //数据库中没有记录
            noNewData = 9, //此循环没有新数据
            networkErr = 10, //网络错误
            ndcVerErr = 11, //NDC版本号错误
            unknowErr = 12, //未知错误
            decompressFailed = 13, //解压出错
            packetDecompressFailed = 14, //解包失败
            fileDonotOpen = 15, //文件没有打开
            exportExcelFailed = 16, //导出Excel失败
            fileOpenedExist = 17, //文件已经打开
        }

        /// <summary>
        /// Stages of a download in the order they run. _progress holds the current one and
        /// ContinueOrOnTime resumes from it. OnContinueDownload compares stages numerically
        /// (version through Aux covers values 1 to 6), so reordering members changes that range
        /// check. start is only an alias of Main, not a separate stage.
        /// </summary>
        public enum Progress
        {
            sql = 0,
            version = 1,
            sn = 2,
            GUID = 3,
            GetDataLen = 4,
            Main = 5,
            Aux = 6,
            WaitExport = 7,
            Export = 8,
            finish = 9,
            start = Main,
        }

        /// <summary>
        /// ResetStatus is raised after status or stage changes so listeners can refresh.
        /// ResetProgress fires on every FileSize or ExistSize assignment, which happens for each
        /// saved chunk. StartDownloadEvent fires at the top of StartDownLoad before any check.
        /// DownloadFailed comes from SetDownloadFaild, DownloadFinished from a finish without Excel
        /// export, and RefreshImage from a finish that switches to waiting for export.
        /// </summary>
        public event EventHandler ResetStatus = null;
        public event EventHandler ResetProgress = null;
        public event EventHandler StartDownloadEvent = null;
        public event EventHandler DownloadFailed = null;
        public event EventHandler DownloadFinished = null;
        public event EventHandler RefreshImage = null;

        /// <summary>
        /// Returns the localized message for an error code. undefine, and any value the switch does
        /// not list, gives an empty string.
        /// </summary>
        public static string Text(ErrType t)
        {
            string strText = string.Empty;
            switch (t)
            {
                case ErrType.noAnswer:
                    strText = Common.Resource.Resource.noAnswer;
                    break;

                case ErrType.noData:
                    strText = Common.Resource.Resource.noData;
                    break;

                case ErrType.openDataFailed:
                    strText = Common.Resource.Resource.openDataFailed;
                    break;

                case ErrType.DataNotUploaded:
                    strText = Common.Resource.Resource.DataNotUploaded;
                    break;

                case ErrType.svrDisconnect:
                    strText = Common.Resource.Resource.svrDisconnect;
                    break;

                case ErrType.cannotFindFile:
                    strText = Common.Resource.Resource.cannotFindFile;
                    break;

                case ErrType.offsetErr:
                    strText = Common.Resource.Resource.offsetErr;
                    break;

                case ErrType.dbErr:
                    strText = Common.Resource.Resource.dbErr;
                    break;

                case ErrType.noNewData:
                    strText = Common.Resource.Resource.noNewData;
                    break;

                case ErrType.networkErr:
                    strText = Common.Resource.Resource.networkErr;
                    break;

                case ErrType.ndcVerErr:
                    strText = Common.Resource.Resource.ndcVerErr;
                    break;

                case ErrType.unknowErr:
                    strText = Common.Resource.Resource.unknowErr;
                    break;

                case ErrType.decompressFailed:
                    strText = Common.Resource.Resource.decompressFailed;
                    break;

                case ErrType.packetDecompressFailed:
                    strText = Common.Resource.Resource.packetDecompressFailed;
                    break;

                case ErrType.fileDonotOpen:
                    strText = Common.Resource.Resource.fileDonotOpen;
                    break;

                case ErrType.exportExcelFailed:
                    strText = Common.Resource.Resource.exportExcelFailed;
                    break;

                case ErrType.fileOpenedExist:
                    strText = Common.Resource.Resource.fileOpenedExist;
                    break;
            }
            return strText;
        }

        /// <summary>
        /// Window handle passed on the command line to the viewer (as hwnd=...) and to the export
        /// process. A zero value is logged on every read and every write but is still used.
        /// </summary>
        private IntPtr _receiveHandle = IntPtr.Zero;

        public IntPtr ReceiveHandle
        {
            get
            {
                if (_receiveHandle == IntPtr.Zero)
                {
                    LogFile.LogErr("ReceiveHandle = 0");
                }
                return _receiveHandle;
            }
            set
            {
                _receiveHandle = value;
                if (_receiveHandle == IntPtr.Zero)
                {
                    LogFile.LogErr("ReceiveHandle = 0");
                }
            }
        }

        #region variable

        private string _svrIP = string.Empty;
        private string _devRemark = string.Empty;

        #region 通道信息

        /// <summary>
        /// Channel identity. Device type and ID form DevUid and the SQL dev_uid values; unit and
        /// channel select the channel; _testID picks the test. A test ID of 0 makes InitTaskSql
        /// look up the channel's current test, and makes StartDownLoad fail with noData.
        /// </summary>
        private DevType.type _devType;
        private int _devID;
        private int _unitID;
        private int _chlID;
        private uint _testID;
        /// <summary>
        /// True when the test ID was looked up as the channel's current test. In that case
        /// DownloadSnInfo sends test ID 0 to servers older than SnByTestIdMinSvrVersion.
        /// </summary>
        private bool _isCurrTest;

        /// <summary>
        /// When true, a finished download waits for export instead of finishing, and FilePath gets
        /// the .xls extension instead of .nda.
        /// </summary>
        private bool _exportExcel;
        /// <summary>
        /// The NDA file being written. StartDownLoad or OnContinueDownload creates it, and the
        /// Status setter closes it whenever the status becomes anything other than running or
        /// continueWait.
        /// </summary>
        private NdaFile _ndaFile = null;

        /// <summary>
        /// 已存在但不完整的Nda文件
        /// </summary>
        private NdaFile _ndaExist = null;

        // 任务状态
        private DownloadStatus.type _status;

        private bool _openWhenFinished;

        private string _fileDirectory = string.Empty;
        private string _customFileName = string.Empty;
        /// <summary>
        /// Working NDA path that every stage writes to. FilePath may differ from it and then
        /// receives a copy at the end.
        /// </summary>
        private string _ndaPath = string.Empty;

        private bool _isSaveAs = false;

        private SystemSet.SaveAsNdaType _saveAsNdaType;

        private string _saveAsPath = string.Empty;

        private bool _renameIfNdaExist = false;

        private bool _isExportAux;

        // 任务结束码
        private ErrType _errCode = ErrType.undefine;

        // 任务结束码字符串
        private string _errCodeStr = string.Empty;

        // 开始时间
        private string _startTime = string.Empty;

        // 结束时间
        private string _endTime = string.Empty;

        // Dev的量程信息
        private float _chgRange;
        private float _dchgRange;

        // 电压量程
        private int _voltRange;

        // 辅助电压量程
        private int _auxVoltRange;

        // 辅助温度量程
        private int _auxTempRange;

        // 条形码
        private string _barcode = string.Empty;

        // 文件大小
        private long _fileSize = 0;

        // 现有数据大小
        private long _existSize = 0;

        /// <summary>
        /// Optional folder that receives a copy of FilePath after a plain finish or a successful
        /// export. An empty or whitespace value turns the copy off.
        /// </summary>
        private string _remoteDirectory = string.Empty;

        // 是否有Pdf文件
        private bool _hasReport = false;

        /// <summary>
        /// Data-phase connection, used for the data-info request and the record transfer. It is
        /// replaced whenever a stage restarts and released by DisposeClient.
        /// </summary>
        private DownloadClient80 _downLoadClient;

        /// <summary>
        /// Channel-map rows for this test, kept in query order. Index 0 is the main pass and
        /// auxiliary transfers start at index 1. Entries with AuxChlID 0 are also left out of the
        /// NDA auxiliary list.
        /// </summary>
        private List<AuxType> _listAuxID = new List<AuxType>();

        /// <summary>
        /// Final output path. With a non-blank SaveAsPath it is that path plus .xls or .nda
        /// depending on ExportExcel, so a save-as path ending in test1 becomes test1.xls when
        /// exporting. Otherwise it is NdaPath, and SetDownloadFinish then has nothing to copy.
        /// </summary>
        public string FilePath
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(SaveAsPath))
                {
                    return SaveAsPath + (ExportExcel ? ".xls" : ".nda");
                }
                return NdaPath;
            }
        }

        public bool ExportExcel
        {
            get { return _exportExcel; }
            set { _exportExcel = value; }
        }

        public Common.Step CurrStep
        {
            get { return _currStep; }
            set { _currStep = value; }
        }

        public List<ModifyStep> ListModifyStep
        {
            get { return _listModifyStep; }
            set { _listModifyStep = value; }
        }

        public List<TestNodeInfo> ListTestNodeInfo
        {
            get { return _listTestNoteInfo; }
            set { _listTestNoteInfo = value; }
        }

        public List<MultChl> ListMultChl
        {
            get { return _listMultChl; }
            set { _listMultChl = value; }
        }
        /// <summary>
        /// Step and note data loaded from the database. _currStep is the active step set and
        /// _listModifyStep holds the other modified sets; _listTestNoteInfo keeps one entry per
        /// note row and _listMultChl the channels joined into this test. The loaders only append to
        /// these lists, so loading twice duplicates entries.
        /// </summary>
        private Common.Step _currStep = new Common.Step();
        private List<ModifyStep> _listModifyStep = new List<ModifyStep>();
        private List<TestNodeInfo> _listTestNoteInfo = new List<TestNodeInfo>();
        private List<MultChl> _listMultChl = new List<MultChl>();

        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        private string _productVersion = string.Empty;

        #endregion 通道信息

        #region BtsClient msg

        private DateTime _lastHeartBeatTime = DateTime.Now;
        /// <summary>
        /// Time of the last sign of progress. Network messages, chunk reads, GUID heartbeats and
        /// extraction events refresh it, and OnTimer measures stalls against it.
        /// </summary>
        private DateTime _lastActionTime = DateTime.Now;
        /// <summary>
        /// Expected size of the finished file, used for progress. It starts as the size after the
        /// fixed blocks and grows by an estimate once the record count is known. Every assignment
        /// raises ResetProgress.
        /// </summary>
        public long FileSize
        {
            get { return _fileSize; }
            set
            {
                _fileSize = value;
                if (ResetProgress != null)
                {
                    ResetProgress(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Bytes written so far, compared against FileSize for progress. It is refreshed after each
        /// saved chunk and also raises ResetProgress.
        /// </summary>
        public long ExistSize
        {
            get { return _existSize; }
            set
            {
                _existSize = value;
                if (ResetProgress != null)
                {
                    ResetProgress(this, new EventArgs());
                }
            }
        }

        public bool HasReport
        {
            get { return _hasReport; }
            set { _hasReport = value; }
        }
        #endregion

        #region Client msg

        /// <summary>
        /// Info-phase connection for the version and serial-number requests. It is torn down in
        /// GetDfInfoFromSvr before the data phase starts.
        /// </summary>
        private Network.Client _client;

        #region BtsClient80

        private int _exportProgress = 0;

        /// <summary>
        /// Index into ListAuxID of the channel being transferred. It is 0 during the main pass and
        /// is incremented by each end-of-file reply, or by the local loop.
        /// </summary>
        private int _auxIndex = 0;

        /// <summary>
        /// _currSeqID is the sequence number the next SendGetData request resumes from; it is set
        /// from reused records and from each saved packet. _maxSeqID tracks the highest
        /// main-channel sequence seen.
        /// </summary>
        private uint _currSeqID = 0;
        private uint _maxSeqID = 0;
        /// <summary>
        /// Reusable buffer that collects compressed packet bytes until a Complete or Eof reply.
        /// Only its first _dataBufLen bytes are valid, because clearing it only resets that length.
        /// </summary>
        List<byte> _listCurrDataBuf = new List<byte>();

        /// <summary>
        /// _packageCount is taken from the server's replies. _dataBufLen is the number of valid
        /// compressed bytes buffered. _currDataBufLen is the uncompressed length announced in a
        /// SendComplete reply, and DecodeDataBuf will not decode until it is set.
        /// </summary>
        private ushort _packageCount;
        private int _dataBufLen;
        private int _currDataBufLen;

        /// <summary>
        /// Server version from which serial numbers can be requested by test ID for the current
        /// test. Below it, DownloadSnInfo sends test ID 0 when IsCurrTest is set.
        /// </summary>
        private const int SnByTestIdMinSvrVersion = 1888;

        public int ExportProgress
        {
            get { return _exportProgress; }
            set { _exportProgress = value; }
        }

        public DateTime LastActionTime
        {
            get { return _lastActionTime; }
        }

        public uint MaxSeqID
        {
            get { return _maxSeqID; }
        }

        public Progress CurrProgress
        {
            get { return _progress; }
            set { _progress = value; }
        }
        Progress _progress = Progress.sql;
        /// <summary>
        /// Counts export failure reports. The third report fails the task and resets the count.
        /// </summary>
        private int iFailedCount = 0;

        /// <summary>
        /// Manager created for each GUID stage to fetch step GUID files; it calls back
        /// DownloadHeartBeat and DownloadGuidFinish. _listGuidFile is the list it was given, which
        /// DownloadGuidFinish later splits into SIM files and other files.
        /// </summary>
        private DownloadStepGuidFileManager _guidManager = null;
        private List<NdaFile.GuidFile> _listGuidFile = null;
        #endregion

        #endregion
        #endregion

        #region property

        #region 通道信息

        public string SvrIP
        {
            get { return _svrIP; }
            set { _svrIP = value; }
        }

        /// <summary>
        /// Combines type and ID as type × 10000 + ID, so type value 3 with device 12 gives 30012.
        /// The SQL queries build their dev_uid through ValueValidate.MakeDevUid instead.
        /// </summary>
        public uint DevUid
        {
            get { return (uint)_devType * 10000 + (uint)_devID; }
        }

        public string DevRemark
        {
            get { return _devRemark; }
            set { _devRemark = value; }
        }

        public DevType.type DeviceType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        public int DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        public int UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        public int ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        public bool IsCurrTest
        {
            get { return _isCurrTest; }
            set { _isCurrTest = value; }
        }

        public NdaFile NdaFilee
        {
            get { return _ndaFile; }
            set { _ndaFile = value; }
        }

        public string NdaPath
        {
            get { return _ndaPath; }
            // Normalizes the assigned path through StrChg.TrimPath, as SaveAsPath does.
            set { _ndaPath = StrChg.TrimPath(value); }
        }

        public string SaveAsPath
        {
            get { return _saveAsPath; }
            set { _saveAsPath = StrChg.TrimPath(value); }
        }

        public string RemoteDirectory
        {
            get { return _remoteDirectory; }
            set { _remoteDirectory = value; }
        }

        public bool OpenWhenFinished
        {
            get { return _openWhenFinished; }
            set { _openWhenFinished = value; }
        }

        public bool IsSaveAs
        {
            get { return _isSaveAs; }
            set { _isSaveAs = value; }
        }

        public SystemSet.SaveAsNdaType SaveAsNdaTypee
        {
            get { return _saveAsNdaType; }
            set { _saveAsNdaType = value; }
        }

        public bool RenameIfNdaExist
        {
            get { return _renameIfNdaExist; }
            set { _renameIfNdaExist = value; }
        }

        public bool IsExportAux
        {
            get { return _isExportAux; }
            set { _isExportAux = value; }
        }

        public DownloadStatus.type Status
        {
            get { return _status; }
            set
            {
                // Assigning the current value does nothing. running and continueWait only store
                // the value; every other status first closes the open NDA file.
                if (_status == value)
                {
                    return;
                }
                switch (value)
                {
                    case DownloadStatus.type.running:
                        break;

                    case DownloadStatus.type.continueWait:
                        break;

                    default:
                        {
                            if (_ndaFile != null)
                            {
                                _ndaFile.CloseFile();
                                // For failed, the setter blocks the calling thread for five
                                // seconds, kills the first process carrying the export tool's
                                // name, and deletes the NDA file, so the task leaves no partial
                                // file at its path. Without an NDA file it only logs the failure.
                                if (value == DownloadStatus.type.failed)
                                {
                                    LogFile.LogHit("延时5秒给BTSDAExport退出时间");
                                    // 给BTSDAExport退出时间
                                    Thread.Sleep(5000);

                                    //杀死进程
                                    Process[] ps = Process.GetProcessesByName("BTSDAExport");
                                    if (ps.Length > 0)
                                    {
                                        ps[0].Kill();
                                        LogFile.LogHit("关闭进程BTSDAExport.exe");
                                    }

                                    try
                                    {
                                        if (File.Exists(_ndaFile.FilePath))
                                        {
                                            File.Delete(_ndaFile.FilePath);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        LogFile.LogErr(String.Format("删除文件失败{0}", e.ToString()));
                                    }

                                    LogFile.LogHit(string.Format("导出失败,删除NDA文件{0}", _ndaFile.FilePath));
                                }
                            }
                            else
                            {
                                if (value == DownloadStatus.type.failed)
                                {
                                    LogFile.LogErr(string.Format("{0}下载失败", ToString()));
                                }
                            }
                        }
                        break;
                }
                _status = value;
            }
        }

        public string FileDirectory
        {
            get { return _fileDirectory; }
            set { _fileDirectory = value; }
        }

        public string CustomFileName
        {
            get { return _customFileName; }
            set { _customFileName = value; }
        }

        /// <summary>
        /// Setting a code clears the text message, and setting ErrCodeStr resets the code to
        /// undefine, so whichever was assigned last describes the failure.
        /// </summary>
        public ErrType ErrCode
        {
            get { return _errCode; }
            set
            {
                _errCode = value;
                _errCodeStr = string.Empty;
            }
        }

        public string ErrCodeStr
        {
            get { return _errCodeStr; }
            set
            {
                _errCodeStr = value;
                _errCode = ErrType.undefine;
            }
        }

        public string StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public string EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public float ChgRange
        {
            get { return _chgRange; }
            set { _chgRange = value; }
        }

        public float DChgRange
        {
            get { return _dchgRange; }
            set { _dchgRange = value; }
        }

        public int VoltRange
        {
            get { return _voltRange; }
            set { _voltRange = value; }
        }

        public int AuxVoltRange
        {
            get { return _auxVoltRange; }
            set { _auxVoltRange = value; }
        }

        public int AuxTempRange
        {
            get { return _auxTempRange; }
            set { _auxTempRange = value; }
        }

        public string Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        public List<AuxType> ListAuxID
        {
            get { return _listAuxID; }
            set { _listAuxID = value; }
        }

        #endregion 通道信息

        #endregion

        #region private method

        #region 任务信息
        /// <summary>
        /// Loads everything StartDownLoad and the NDA blocks need from the database, so it must run
        /// first. Without a test ID it asks for the channel's current test up to four times in a
        /// row: the counter reaches 4 on the fourth try and breaks. TestID may stay 0, which
        /// StartDownLoad then reports as noData. GetTestInfo must run before GetStepInfo, because
        /// step parsing uses ChgRange and the note list that GetTestInfo fills.
        /// </summary>
        public void InitTaskSql()
        {
            if (TestID == 0)
            {
                IsCurrTest = true;
                int iTimeOut = 0;
                while (TestID == 0)
                {
                    TestID = Common.MySql.GetCurrTestID(SvrIP, (Byte)DeviceType, DevID, UnitID, ChlID);

                    if (++iTimeOut > 3)
                    {
                        break;
                    }
                }
            }

            GetTestInfo();
            GetStepInfo();
        }

        private void GetTestInfo()
        {
            // From sv2013 on, history tables are split and LookForTableName returns the suffix for
            // this test. Without a suffix the method returns before loading anything, so ranges,
            // times and lists keep their defaults.
            ServerVersion svrVer = Common.MySql.GetSvrVersion(SvrIP, false);
            string strName = string.Empty;
            if (svrVer >= ServerVersion.sv2013)
            {
                strName = Common.MySql.LookForTableName(SvrIP, DeviceType, DevID, UnitID, ChlID, TestID);
                if (string.IsNullOrWhiteSpace(strName))
                {
                    return;
                }
            }


            // Only row 0 of the test row is read. It supplies the start step, the charge and
            // discharge current ranges, and the start and end times.
            string sql = "select step_id,rng_cur,rng_cur_d,start_time,end_time from h_test" + strName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and unit_id = " + UnitID +
                " and chl_id = " + ChlID + " and test_id = " + TestID;
            DataView dv = MySqlHelper.Execute(SvrIP, sql);
            CurrStep.StartStepID = Sql.ParseByte(dv, 0, "step_id");
            ChgRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
            DChgRange = (float)Sql.ParseDouble(dv, 0, "rng_cur_d");
            StartTime = Sql.ParseStr(dv, 0, "start_time");
            EndTime = Sql.ParseStr(dv, 0, "end_time");

            // The voltage range comes from the channel table on older servers, and from the
            // channel-map row with auxiliary ID 0 on newer ones.
            if (svrVer < ServerVersion.sv2013)
            {
                sql = "select rng_vol from channel where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and unit_id = " + UnitID + " and chl_id = " + ChlID;
                dv = MySqlHelper.Execute(SvrIP, sql);
                VoltRange = Sql.ParseByte(dv, 0, "rng_vol");
            }
            else
            {
                sql = "select * from h_bts612_chlmap" + strName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) +
                    " and unit_id = " + UnitID + " and chl_map_id = " + ChlID + " and test_id = " + TestID + " and aux_chl_map_id = 0 ";
                dv = MySqlHelper.Execute(SvrIP, sql);
                VoltRange = Sql.ParseByte(dv, 0, "rng_vol");
            }

            // Every matching channel-map row, including the one with auxiliary ID 0, becomes an
            // AuxType in query order. That order fixes the indexes the auxiliary passes use later.
            sql = "select * from h_bts612_chlmap" + strName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) +
                " and unit_id = " + UnitID + " and chl_map_id = " + ChlID + " and test_id = " + TestID + " and chl_map_id != 0 ";
            dv = MySqlHelper.Execute(SvrIP, sql);
            if (dv != null && dv.Count > 0)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    AuxType aux = new AuxType();
                    aux.AuxChlID = Sql.ParseByte(dv, i, "aux_chl_map_id");
                    aux.AuxChlType = Sql.ParseByte(dv, i, "chl_type");
                    ListAuxID.Add(aux);
                }

                // On newer servers the auxiliary voltage and temperature ranges are read from the
                // second row (index 1), and only when more than one row exists. Older servers read
                // them from bts612_auxchannel below.
                if (svrVer >= ServerVersion.sv2013)
                {
                    if (dv.Count > 1)
                    {
                        AuxVoltRange = Sql.ParseInt32(dv, 1, "rng_vol");
                        AuxTempRange = Sql.ParseInt32(dv, 1, "rng_temp");
                    }
                }
            }

            if (svrVer < ServerVersion.sv2013)
            {
                sql = "select rng_vol,rng_temp from bts612_auxchannel where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) +
                    " and unit_id = " + UnitID + " and chl_id = " + ChlID;
                dv = MySqlHelper.Execute(SvrIP, sql);
                if (dv != null && dv.Count > 0)
                {
                    AuxVoltRange = Sql.ParseInt32(dv, 0, "rng_vol");
                    AuxTempRange = Sql.ParseInt32(dv, 0, "rng_temp");
                }
            }

            Barcode = Common.MySql.GetBarcode(SvrIP, (byte)DeviceType, DevID, UnitID, ChlID, TestID);

            // Older servers keep notes in test_note. Newer ones read test_modify first and the
            // test row table second, so ListTestNodeInfo holds the modify notes before the test's
            // own notes.
            if (svrVer < ServerVersion.sv2013)
            {
                GetTestNodeInfo("test_note", svrVer);
            }
            else
            {
                GetTestNodeInfo("test_modify", svrVer);
                GetTestNodeInfo("h_test" + strName, svrVer);
            }

            // Channels joined into this test are listed as unit and mulchl_id pairs.
            // DownloadTestInfo writes at most eight of them.
            sql = "select unit_id,mulchl_id from h_multichl where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and unit_id = " + UnitID + " and chl_id = " + ChlID + " and test_id = " + TestID;
            dv = MySqlHelper.Execute(SvrIP, sql);
            if (dv != null)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    MultChl mChl = new MultChl();
                    mChl.UnitID = Sql.ParseByte(dv, i, "unit_id");
                    mChl.ChlID = Sql.ParseInt32(dv, i, "mulchl_id");
                    ListMultChl.Add(mChl);
                }
            }
        }

        /// <summary>
        /// Appends one TestNodeInfo per row of the given table, ordered by pair_id for test_note,
        /// by modify_index for test_modify, and unordered for other tables. Batch number, creator
        /// and info are converted with Utf8ToUnicode for the server version. A step name containing
        /// .xml in any case is converted the same way; any other step name is converted from GBK.
        /// The test name is stored as read.
        /// </summary>
        private void GetTestNodeInfo(string strTableName, ServerVersion svrVer)
        {

            string sql = "select batch_no,test_name,step_name,creator,info,battery_mass from " + strTableName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and unit_id = " + UnitID + " and chl_id = " + ChlID +
                " and test_id = " + TestID;
            if (strTableName == "test_note")
            {
                sql += " order by pair_id asc";
            }
            else if (strTableName == "test_modify")
            {
                sql += " order by modify_index asc";
            }

            DataView dv = MySqlHelper.Execute(SvrIP, sql);
            if (dv != null)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    TestNodeInfo testNode = new TestNodeInfo();
                    testNode.BatchNo = Common.MySql.Utf8ToUnicode(Sql.ParseStr(dv, i, "batch_no"), svrVer);
                    testNode.TestName = Sql.ParseStr(dv, i, "test_name");
                    string strStepName = Sql.ParseStr(dv, i, "step_name");
                    if (strStepName.ToLower().IndexOf(".xml") >= 0)
                    {
                        testNode.StepName = Common.MySql.Utf8ToUnicode(strStepName, svrVer);
                    }
                    else
                    {
                        testNode.StepName = StrChg.GbkToUnicode(strStepName);
                    }
                    string strCreator = Sql.ParseStr(dv, i, "creator");
                    testNode.Creator = Common.MySql.Utf8ToUnicode(strCreator, svrVer);
                    strCreator = Sql.ParseStr(dv, i, "info");
                    testNode.Info = Common.MySql.Utf8ToUnicode(strCreator, svrVer);
                    testNode.BatteryMass = Sql.ParseDouble(dv, i, "battery_mass");

                    ListTestNodeInfo.Add(testNode);
                }
            }
        }
        /// <summary>
        /// Builds step sets for CBTS85 and later device types. Base steps form group 0 with
        /// ModifyIndex 0, and rows of bts_step_modify85 are grouped by modify_index. The highest
        /// index becomes CurrStep and the lower indexes are appended from high to low, so indexes
        /// 0, 1 and 2 give CurrStep = 2 and ListModifyStep = [1, 0]. A missing table suffix returns
        /// with nothing loaded.
        /// </summary>
        private void GetStepInfo85()
        {
            Dictionary<int, ModifyStep> dicStep = new Dictionary<int, ModifyStep>();
            Dictionary<int, List<SqlStep>> dicSqlCurrStep = new Dictionary<int, List<SqlStep>>();
            int iMaxIndex = 0;
            string strName = Common.MySql.LookForTableName(SvrIP, DeviceType, DevID, UnitID, ChlID, TestID);
            if (string.IsNullOrWhiteSpace(strName))
            {
                return;
            }

            string sql = "select * from h_bts85_step" + strName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and test_id = " + TestID;
            DataView dv = MySqlHelper.Execute(SvrIP, sql);
            if (dv != null)
            {
                dicSqlCurrStep[0] = new List<SqlStep>();
                dicStep[0] = new ModifyStep();
                dicStep[0].ModifyIndex = 0;
                for (int i = 0; i < dv.Count; i++)
                {
                    SqlStep sStep = new SqlStep();
                    byte[] data = Sql.ParseBytes(dv, i, "step_data");
                    if (data != null)
                    {
                        sStep.StepData = StrChg.ByteToStr(data, true); // 经过URL编码
                    }
                    dicSqlCurrStep[0].Add(sStep);
                }
            }

            sql = "select * from bts_step_modify85 where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) +
                " and chl_id = " + ChlID + " and test_id = " + TestID;
            dv = MySqlHelper.Execute(SvrIP, sql);
            if (dv != null)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    int iModifyIndex = Sql.ParseInt32(dv, i, "modify_index");
                    if (iModifyIndex > iMaxIndex)
                    {
                        iMaxIndex = iModifyIndex;
                    }
                    SqlStep sStep = new SqlStep();
                    byte[] data = Sql.ParseBytes(dv, i, "step_data");
                    if (data != null)
                    {
                        sStep.StepData = StrChg.ByteToStr(data, true); // 经过URL编码
                    }
                    // The first row seen for a modify index supplies its ModifyStepID and
                    // MaxSeqID; later rows only add steps. A modify row with index 0 joins the
                    // base group, because group 0 already exists once the base query has returned.
                    if (!dicSqlCurrStep.ContainsKey(iModifyIndex))
                    {
                        dicSqlCurrStep[iModifyIndex] = new List<SqlStep>();
                        dicStep[iModifyIndex] = new ModifyStep();
                        dicStep[iModifyIndex].ModifyIndex = iModifyIndex;
                        dicStep[iModifyIndex].ModifyStepID = Sql.ParseUInt16(dv, i, "modify_step_id");
                        dicStep[iModifyIndex].MaxSeqID = Sql.ParseUInt32(dv, i, "max_seq_id");
                    }
                    dicSqlCurrStep[iModifyIndex].Add(sStep);
                }
            }

            foreach (var item in dicSqlCurrStep)
            {
                // Battery mass and step file name come from the note at the same list position as
                // the modify index; groups without a matching note keep their defaults. The mass
                // text is converted with ToBaseValueStr using automass_mg before StepFromProto
                // parses the group with ChgRange.
                if (ListTestNodeInfo.Count > item.Key)
                {
                    dicStep[item.Key].BatteryMass = (SystemUnit.ToBaseValueStr(ListTestNodeInfo[item.Key].BatteryMass.ToString(), Unit.UnitIndex.automass_mg));
                    dicStep[item.Key].StepFileName = (ListTestNodeInfo[item.Key].StepName);
                }
                ProtoStep.StepFromProto(item.Value, ChgRange, DeviceType, dicStep[item.Key], false);
            }
            // Without modify rows iMaxIndex stays 0, so CurrStep becomes the base group and the
            // descending loop adds nothing.
            if (dicStep.ContainsKey(iMaxIndex))
            {
                CurrStep = dicStep[iMaxIndex];
            }
            for (int i = iMaxIndex - 1; i >= 0; i--)
            {
                if (dicStep.ContainsKey(i))
                {
                    ListModifyStep.Add(dicStep[i]);
                }
            }
        }
        /// <summary>
        /// 从数据库获取流程信息
        /// </summary>
        private void GetStepInfo()
        {
            // Device types before CBTS85 keep base steps in h_bts613_step and modifications in
            // bts_step_modify; later types go to GetStepInfo85. Base rows are parsed straight into
            // CurrStep with the first note's battery mass, and each modify group becomes its own
            // ModifyStep.
            if (DeviceType >= DevType.type.CBTS85)
            {
                GetStepInfo85();
                return;
            }

            ServerVersion svrVer = Common.MySql.GetSvrVersion(SvrIP, false);
            string tablename = string.Empty;
            if (svrVer >= ServerVersion.sv2013)
            {
                tablename = Common.MySql.LookForTableName(SvrIP, DeviceType, DevID, UnitID, ChlID, TestID);
                if (string.IsNullOrWhiteSpace(tablename))
                {
                    return;
                }
            }

            string sql = "select step_id,step_type,bitmap_data,step_data from h_bts613_step"+tablename+
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and unit_id = " + UnitID + " and chl_id = " + ChlID +
                " and test_id = " + TestID;
                DataView dv = MySqlHelper.Execute(SvrIP, sql);
            if (dv != null)
            {
                if (ListTestNodeInfo.Count > 0)
                {
                    CurrStep.BatteryMass = SystemUnit.ToBaseValueStr(ListTestNodeInfo[0].BatteryMass.ToString(), Unit.UnitIndex.automass_mg);
                }
                List<SqlStep> listSqlCurrStep = new List<SqlStep>();
                for (int i = 0; i < dv.Count; i++)
                {
                    SqlStep sStep = new SqlStep();
                    sStep.StepType = Sql.ParseByte(dv, i, "step_type");
                    sStep.StepID = Sql.ParseUInt16(dv, i, "step_id");
                    byte[] data = Sql.ParseBytes(dv, i, "bitmap_data");
                    if (data != null)
                    {
                        sStep.BitMap = StrChg.ByteToStr(data, true); // 经过URL编码
                    }

                    data = Sql.ParseBytes(dv, i, "step_data");
                    if (data != null)
                    {
                        sStep.StepData = StrChg.ByteToStr(data, true); // 经过URL编码
                    }
                    listSqlCurrStep.Add(sStep);
                }
                ProtoStep.StepFromProto(listSqlCurrStep, ChgRange, DeviceType, CurrStep, false);
            }

            sql = "select modify_index,modify_step_id,max_seq_id,step_id,step_type,bitmap_data,step_data from bts_step_modify"+tablename+
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and unit_id = " + UnitID + " and chl_id = " + ChlID +
                " and test_id = " + TestID;
            dv = MySqlHelper.Execute(SvrIP, sql);
            if (dv != null)
            {
                Dictionary<int, ModifyStep> dicStep = new Dictionary<int, ModifyStep>();
                Dictionary<int, List<SqlStep>> dicSqlCurrStep = new Dictionary<int, List<SqlStep>>();
                for (int i = 0; i < dv.Count; i++)
                {
                    int iModifyIndex = Sql.ParseInt32(dv, i, "modify_index");
                    SqlStep sStep = new SqlStep();
                    sStep.StepType = Sql.ParseByte(dv, i, "step_type");
                    sStep.StepID = Sql.ParseUInt16(dv, i, "step_id");
                    byte[] data = Sql.ParseBytes(dv, i, "bitmap_data");
                    if (data != null)
                    {
                        sStep.BitMap = StrChg.ByteToStr(data, true); // 经过URL编码
                    }

                    data = Sql.ParseBytes(dv, i, "step_data");
                    if (data != null)
                    {
                        sStep.StepData = StrChg.ByteToStr(data, true); // 经过URL编码
                    }
                    // As in GetStepInfo85, the first row seen for a modify index decides its
                    // ModifyStepID and MaxSeqID, and later rows with that index only add steps.
                    if (!dicSqlCurrStep.ContainsKey(iModifyIndex))
                    {
                        dicSqlCurrStep[iModifyIndex] = new List<SqlStep>();
                        dicStep[iModifyIndex] = new ModifyStep();
                        dicStep[iModifyIndex].ModifyIndex = iModifyIndex;
                        dicStep[iModifyIndex].ModifyStepID = Sql.ParseUInt16(dv, i, "modify_step_id");
                        dicStep[iModifyIndex].MaxSeqID = Sql.ParseUInt32(dv, i, "max_seq_id");
                    }
                    dicSqlCurrStep[iModifyIndex].Add(sStep);
                }

                foreach (var item in dicSqlCurrStep)
                {
                    if (ListTestNodeInfo.Count > item.Key)
                    {
                        dicStep[item.Key].BatteryMass = (SystemUnit.ToBaseValueStr(ListTestNodeInfo[item.Key].BatteryMass.ToString(), Unit.UnitIndex.automass_mg));
                    }
                    ProtoStep.StepFromProto(item.Value, ChgRange, DeviceType, dicStep[item.Key], false);
                }

                // Each group is inserted at the front, so ListModifyStep ends up reversed from the
                // dictionary's enumeration order: groups enumerated 1, 2, 3 give [3, 2, 1]. Unlike
                // GetStepInfo85, this path keeps CurrStep as the base set.
                foreach (var item in dicStep)
                {
                    ListModifyStep.Insert(0, item.Value);
                }
            }
        }
        #endregion 任务信息

        #region NDA操作
        /// <summary>
        /// Writes the device block of the NDA file. wTankID packs device and unit as DevID × 100 +
        /// UnitID, so device 3, unit 4 gives 304. The device type byte is written as both type and
        /// version. Voltage range and charge current range fill both directions, and casting the
        /// float range truncates it, so 5.7 becomes 5.
        /// </summary>
        private void DownloadDevInfo()
        {
            NdaDevInfo devinfo = new NdaDevInfo();
            devinfo.wColID = (ushort)ChlID;
            devinfo.wTankID = (ushort)(DevID * 100 + UnitID);

            devinfo.btDevType = (Byte)DeviceType;
            devinfo.btDevVer = (Byte)DeviceType;
            devinfo.nScale = Common.BTS.ToInt32(Unit.GetCurrScale(ChgRange, DeviceType));

            devinfo.stRange.nVol = (uint)VoltRange;
            devinfo.stRange.nVol_d = (uint)VoltRange;
            devinfo.stRange.nCur = (uint)ChgRange;
            devinfo.stRange.nCur_d = (uint)ChgRange;
            NdaFilee.SaveDevInfo(devinfo);
        }

        private void DownloadAuxChlInfo()
        {
            // Writes the auxiliary channel list without entries whose ID is 0, so the NDA list can
            // be shorter than ListAuxID.
            List<NdaAuxInfo> listAuxInfo = new List<NdaAuxInfo>();
            for (int i = 0; i < ListAuxID.Count; i++)
            {
                if (ListAuxID[i].AuxChlID != 0)
                {
                    NdaAuxInfo aux = new NdaAuxInfo();
                    aux.btAuxChannelID = ListAuxID[i].AuxChlID;
                    aux.btAuxChannelType = ListAuxID[i].AuxChlType;
                    listAuxInfo.Add(aux);
                }
            }
            NdaFilee.SaveAuxChlInfo(listAuxInfo);
        }

        private void DownloadTestInfo()
        {
            // Writes one test record per note entry. All records share the channel IDs, start step
            // and times; creator, batch, info, test name and step name come from each note. Text
            // is copied into fixed byte arrays through SetValue, which cuts longer text at the
            // array size. An empty note list writes an empty list.
            List<NdaTestInfo29> listTest = new List<NdaTestInfo29>();
            for (int i = 0; i < ListTestNodeInfo.Count; i++)
            {
                NdaTestInfo29 test = new NdaTestInfo29();
                test.btDevID = (byte)DevID;
                test.btSubDevID = (byte)UnitID;
                test.btChlID = (byte)ChlID;
                test.nTestID = TestID;
                test.sStepID = (ushort)CurrStep.StartStepID;
                test.chStartTimes = new byte[20];
                SetValue(ref test.chStartTimes, StartTime);
                test.chEndTimes = new byte[20];
                SetValue(ref test.chEndTimes, EndTime);
                test.chCreators = new byte[60];
                SetValue(ref test.chCreators, ListTestNodeInfo[i].Creator);

                test.chBatchs = new byte[90];
                SetValue(ref test.chBatchs, ListTestNodeInfo[i].BatchNo);
                test.chInfos = new byte[100];
                SetValue(ref test.chInfos, ListTestNodeInfo[i].Info);
                // btParalChl holds up to eight unit/channel byte pairs. Three joined channels fill
                // bytes 0 to 5, channels beyond eight are dropped, and a test without joined
                // channels records only its own unit and channel.
                test.btParalChl = new byte[16];
                if (ListMultChl.Count > 0)
                {
                    for (int j = 0; j < Math.Min(8, ListMultChl.Count); j++)
                    {
                        test.btParalChl[j * 2] = ListMultChl[j].UnitID;
                        test.btParalChl[j * 2 + 1] = (byte)ListMultChl[j].ChlID;
                    }
                }
                else
                {
                    test.btParalChl[0] = (byte)UnitID;
                    test.btParalChl[1] = (byte)ChlID;
                }

                test.chBarcode = new byte[40];
                SetValue(ref test.chBarcode, Barcode);
                test.chTestName = new byte[60];
                SetValue(ref test.chTestName, ListTestNodeInfo[i].TestName);
                test.chStepName = new byte[60]; SetValue(ref test.chStepName, ListTestNodeInfo[i].StepName);
                listTest.Add(test);
            }
            NdaFilee.SaveTestInfo(listTest);
        }

        private void SetValueUtf8(ref byte[] chValue, string strSource)
        {
            // Copies the UTF-8 bytes of the text into the fixed array up to the shorter of the two
            // lengths. Bytes past the text keep their earlier values, which are zeros in a freshly
            // allocated array. No terminator is added when the text fills the whole array.
            byte[] chValueSource = StrChg.UnicodeToUtf8(strSource);
            for (int i = 0; i < Math.Min(chValue.Count(), chValueSource.Count()); i++)
            {
                chValue[i] = chValueSource[i];
            }
        }

        private void SetValue(ref byte[] chValue, string strSource)
        {

            // Same copy as SetValueUtf8, but using the bytes from StrChg.StrToByte. A 70-byte
            // result written into a 60-byte field keeps its first 60 bytes.
            byte[] chValueSource = StrChg.StrToByte(strSource);
            for (int i = 0; i < Math.Min(chValue.Count(), chValueSource.Count()); i++)
            {
                chValue[i] = chValueSource[i];
            }
        }

        private void DownloadStep()
        {
            // Writes the step sets under keys starting at 1. Key 1 is CurrStep, with a default
            // head apart from its step count. ListModifyStep[i] goes under key i + 2 with step
            // type 1 and its modify index, step ID and max sequence, so two modifications give
            // keys 1, 2 and 3. The range is passed as ChgRange truncated to int.
            Dictionary<int, Common.Nda.NdaDefine.NdaModifyStepHead> dicModifyStepHead = new Dictionary<int, Common.Nda.NdaDefine.NdaModifyStepHead>();
            Dictionary<int, List<Common.Nda.NdaStep.NdaStep.nda_step_N29_9>> dicNdaStep = new Dictionary<int, List<Common.Nda.NdaStep.NdaStep.nda_step_N29_9>>();

            Common.Nda.NdaDefine.NdaModifyStepHead modifyStepHead = new Common.Nda.NdaDefine.NdaModifyStepHead();
            modifyStepHead.nStepCount = CurrStep.ListStep.Count;
            dicModifyStepHead[1] = modifyStepHead;
            Common.Nda.NdaStep.NdaStep ndastep = new Common.Nda.NdaStep.NdaStep();
            List<Common.Nda.NdaStep.NdaStep.nda_step_N29_9> listNdaStep = ndastep.ChangeToNdaStepStruct(CurrStep, (int)ChgRange, DeviceType);
            dicNdaStep[1] = listNdaStep;

            for (int i = 0; i < ListModifyStep.Count; i++)
            {
                modifyStepHead = new Common.Nda.NdaDefine.NdaModifyStepHead();
                modifyStepHead.nStepCount = ListModifyStep[i].ListStep.Count;
                modifyStepHead.btStepType = 1;
                modifyStepHead.nMidify_Index = ListModifyStep[i].ModifyIndex;
                modifyStepHead.nMidify_Step_ID = ListModifyStep[i].ModifyStepID;
                modifyStepHead.dwMax_Seq = ListModifyStep[i].MaxSeqID;
                dicModifyStepHead[i + 2] = modifyStepHead;
                listNdaStep = ndastep.ChangeToNdaStepStruct(ListModifyStep[i], (int)ChgRange, DeviceType);
                dicNdaStep[i + 2] = listNdaStep;
            }

            NdaFilee.SaveStepInfo(dicModifyStepHead, dicNdaStep);
        }
        #endregion NDA操作
        #endregion private method

        /// <summary>
        /// 定时器
        /// </summary>
        public void OnTimer()
        {
            // Watchdog meant to be called periodically; nothing happens within 20 seconds of the
            // last action. During Export, a running export process is killed only after 300
            // seconds, and if the process has vanished the export restarts. WaitExport gets 60
            // seconds, then goes to ContinueOrOnTime, which has no WaitExport branch and so fails
            // the task with noAnswer. Every other stage is resumed after 20 seconds, including
            // finish, which ContinueOrOnTime also turns into a noAnswer failure.
            double dSeconds = (DateTime.Now - _lastActionTime).TotalSeconds;
            if (dSeconds > 20)
            {
                if (_progress == Progress.Export)
                {
                    Process[] ps = Process.GetProcessesByName("BTSDAExport");
                    if (ps.Length > 0)
                    {
                        if (dSeconds> 300)
                        {
                            ps[0].Kill();
                            LogFile.LogHit(string.Format("执行导出数据时间为{0}s,关闭进程BTSDAExport.exe", dSeconds));
                            return;
                        }
                    }
                    else
                    {
                        ContinueOrOnTime();
                        return;
                    }
                }

                else if (_progress == Progress.WaitExport)
                {
                    if (dSeconds > 60)
                    {
                        LogFile.LogErr(string.Format("任务{0},WaitExport时间为{1}", ToString(), dSeconds));
                        ContinueOrOnTime();
                        return;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("任务{0},进度{1}长时间无反应，重新建立连接下载", ToString(), _progress));
                    ContinueOrOnTime();
                    return;
                }
            }
        }

        //继续任务或者重新任务
        public void ContinueOrOnTime()
        {
            // Re-enters the current stage. sql restarts the whole task; version and sn reissue
            // their requests; GUID rebuilds the GUID manager; GetDataLen, Main and Aux drop the
            // data client and reconnect; Export relaunches the export process. A new data client
            // in Main or Aux resumes from _currSeqID once online. Any other stage fails with
            // noAnswer, and ResetStatus is raised in every case.
            if (Progress.sql == _progress)
            {
                RestartDownload();
            }
            else if (Progress.version == _progress)
            {
                DownloadVersionInfo();
            }
            else if (Progress.sn == _progress)
            {
                DownloadSnInfo();
            }
            else if (Progress.GUID == _progress)
            {
                DownloadGuidFile();
            }
            else if (Progress.GetDataLen == _progress)
            {
                if (_downLoadClient != null)
                {
                    _downLoadClient.Disconnect();
                    _downLoadClient.Dispose();
                    _downLoadClient = null;
                }
                Status = DownloadStatus.type.running;
                GetDfInfoFromSvr();
            }
            else if (Progress.Export == _progress)
            {
                StartExport();
            }
            else if (Progress.Main == _progress || Progress.Aux == _progress)
            {
                if (_downLoadClient != null)
                {
                    _downLoadClient.Disconnect();
                    _downLoadClient.Dispose();
                    _downLoadClient = null;
                }
                _lastActionTime = DateTime.Now;
                Status = DownloadStatus.type.running;
                // For the local address the whole NDC copy runs again on this thread instead of
                // reconnecting.
                if (SvrIP == "127.0.0.1")
                {
                    DownLoadFromNdc();
                }
                else
                {
                    _downLoadClient = new DownloadClient80(SvrIP, (object)this);
                    _downLoadClient.OnLineMsg += new NetMsg(_downLoadClient_OnLineMsg);
                }
            }
            else
            {
                SetDownloadFaild(ErrType.noAnswer);
            }
            if (ResetStatus != null)
            {
                ResetStatus(this, new EventArgs());
            }
        }

        /// <summary>
        /// 停止任务
        /// </summary>
        public void OnStopDownload()
        {
            // Stops an active task. Tasks that are finished, failed, exporting or already stopped
            // are left alone. Setting stop goes through the Status setter, which closes the NDA
            // file, and then both clients are dropped. _progress is kept so OnContinueDownload can
            // choose the resume path.
            try
            {
                if (Status == DownloadStatus.type.finish || Status == DownloadStatus.type.failed
                    || Status == DownloadStatus.type.exporting || Status == DownloadStatus.type.stop)
                {
                    return;
                }
                Status = DownloadStatus.type.stop;
                DisposeClient();
                if (ResetStatus != null)
                {
                    ResetStatus(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// 继续任务
        /// </summary>
        public void OnContinueDownload()
        {
            // Only a stopped task can resume. From sql it returns to wait. From version through
            // Aux it reopens the existing NDA file and reads its head, becoming continueWait, or
            // falls back to wait if the file is gone. From WaitExport it returns to waitExport. A
            // task stopped during Export or finish stays at stop.
            try
            {
                if (Status != DownloadStatus.type.stop)
                {
                    return;
                }
                LogFile.LogHit(string.Format("接续下载任务:{0}", ToString()));

                if (_progress == Progress.sql)
                {
                    Status = DownloadStatus.type.wait;
                }
                else if (Progress.version <= _progress && _progress <= Progress.Aux)
                {
                    if (NdaFilee == null)
                    {
                        NdaFilee = new NdaFile();
                        NdaFilee.FilePath = NdaPath;
                    }
                    if (File.Exists(NdaPath))
                    {
                        // A file held open by another program is taken as complete: its length
                        // becomes FileSize and the task finishes without downloading more.
                        if (MyFile.IsFileInUse(NdaPath))
                        {
                            LogFile.LogHit(string.Format("文件{0}已经打开，终止下载", NdaPath));
                            FileSize = Common.MyFile.GetFileLength(NdaPath);
                            SetDownloadFinish();
                            return;
                        }
                        if (!NdaFilee.OpenFile(false) || !NdaFilee.ReadHead())
                        {
                            LogFile.LogErr(string.Format("打开NDA文件{0}失败或读取Head失败", NdaFilee.FilePath));
                            Status = DownloadStatus.type.failed;
                            ErrCodeStr = NdaFilee.ErrCode;
                        }
                        else
                        {
                            Status = DownloadStatus.type.continueWait;
                        }
                    }
                    else
                    {
                        Status = DownloadStatus.type.wait;
                        LogFile.LogErr(string.Format("任务{0}文件不存在，重新下载", ToString()));
                    }
                }
                else if (_progress == Progress.WaitExport)
                {
                    Status = DownloadStatus.type.waitExport;
                }

                if (ResetStatus != null)
                {
                    ResetStatus(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Resets transfer state only when a data client exists: it closes the NDA file, zeroes the
        /// sequence counters and sets the stage back to sql. StartDownLoad then runs in every case
        /// and creates a new NDA file object.
        /// </summary>
        public void RestartDownload()
        {
            if (_downLoadClient != null)
            {
                _downLoadClient.Disconnect();
                _downLoadClient.Dispose();
                _downLoadClient = null;

                NdaFilee.CloseFile();
                OpenWhenFinished = false;
                ExistSize = 0;

                _currSeqID = 0; ;
                _maxSeqID = 0;

                _progress = Progress.sql;
            }

            LogFile.LogHit(string.Format("重新下载任务:{0}", ToString()));
            StartDownLoad();
        }

        /// <summary>
        /// 开始下载
        /// </summary>
        public void StartDownLoad()
        {
            // Starts a download from scratch. A zero test ID fails with noData. Counters, error
            // state and the NDA object are reset, and the NDA file is opened and filled with the
            // head, device, auxiliary and test blocks. On success the version stage starts. If the
            // file cannot be opened, the task is marked failed with the file's error text.
            if (StartDownloadEvent != null)
            {
                StartDownloadEvent(this, new EventArgs());
            }
            if (TestID == 0)
            {
                SetDownloadFaild(ErrType.noData);
                return;
            }

            _hasReport = false;
            Status = DownloadStatus.type.running;
            if (ResetStatus != null)
            {
                ResetStatus(this, new EventArgs());
            }
            _progress = Progress.sql;
            _currSeqID = 0; ;
            _maxSeqID = 0;
            _auxIndex = 0;
            ErrCode = ErrType.undefine;
            ErrCodeStr = string.Empty;
            NdaFilee = new NdaFile();
            NdaFilee.FilePath = NdaPath;

            // An existing file at NdaPath that another program holds is treated as already
            // downloaded. For a remote server the file is renamed with a timestamp suffix and
            // checked by CheckExistFile: a matching file stays open in _ndaExist to supply
            // records, otherwise the renamed copy is deleted. For the local address the old file
            // is only logged.
            if (File.Exists(NdaPath))
            {
                if (MyFile.IsFileInUse(NdaPath))
                {
                    LogFile.LogHit(string.Format("文件{0}已经打开，终止下载", NdaPath));
                    FileSize = Common.MyFile.GetFileLength(NdaPath);
                    SetDownloadFinish();
                    return;
                }
                if (SvrIP != "127.0.0.1")
                {
                    string strExitFilePath = Path.GetFullPath(NdaPath).Substring(0, NdaPath.Length - 4) + DateTime.Now.ToString("_yyyyMMddHHmmssms") + ".nda";
                    LogFile.LogHit(string.Format("将原有文件{0}更改为{1}", NdaPath, strExitFilePath));
                    File.Move(NdaPath, strExitFilePath);
                    if (!CheckExistFile(strExitFilePath))
                    {
                        LogFile.LogHit(string.Format("删除原有文件{0}", strExitFilePath));
                        // The rename already freed NdaPath, so this delete targets the renamed
                        // file.
                        File.Delete(strExitFilePath);
                    }
                }
                else
                {
                    LogFile.LogHit(string.Format("删除原有文件{0}", NdaPath));
                }
            }
            if (!NdaFilee.OpenFile(false))
            {
                LogFile.LogErr(string.Format("NDA文件:{0}打开失败!", NdaFilee.FilePath));
                Status = DownloadStatus.type.failed;
                ErrCodeStr = NdaFilee.ErrCode;
                if (ResetStatus != null)
                {
                    ResetStatus(this, new EventArgs());
                }
                return;
            }
            FileSize = 0;
            ExistSize = 0;

            // The auxiliary ranges and the last note's battery mass, truncated to an unsigned
            // integer, are set before WriteHead so that they land in the head.
            NdaFilee.SetAuxRange(AuxVoltRange, AuxTempRange);
            if (ListTestNodeInfo.Count > 0)
            {
                NdaFilee.SetBatteryMass((uint)ListTestNodeInfo[ListTestNodeInfo.Count - 1].BatteryMass);
            }
            NdaFilee.WriteHead();

            DownloadDevInfo();
            DownloadAuxChlInfo();
            DownloadTestInfo();
            // FileSize and ExistSize both start at the size after the fixed blocks. The record
            // estimate is added later, once the record count is known.
            FileSize = NdaFilee.FileSize;
            ExistSize = FileSize;
            LogFile.LogDebug(string.Format("下载完工步后文件长度:{0}", FileSize));
            if (Status == DownloadStatus.type.running)
            {
                _lastActionTime = DateTime.Now;
                DownloadVersionInfo();
            }
        }

        //判断已存在的文件是否跟当前文件一致
        private bool CheckExistFile(string strExitFilePath)
        {
            // Decides whether a renamed earlier file can seed a resumed download. The file must
            // open, have a readable head and hold at least one main or auxiliary record; lengths
            // are divided by the NdaData29 size, so less than one full record counts as empty. Its
            // first test record must match this device, unit, channel, test ID and start time. On
            // success the file stays open in _ndaExist; the finally block closes it in every other
            // case, including exceptions.
            NdaFile ndaFile = new NdaFile();
            try
            {
                ndaFile.FilePath = strExitFilePath;
                if (!ndaFile.OpenFile(true))
                {
                    return false;
                }
                if (!ndaFile.ReadHead())
                {
                    return false;
                }
                uint uLen = (uint)Marshal.SizeOf(typeof(NdaData29));
                if (ndaFile.HeadInfo.piMainData.nLen / uLen + ndaFile.HeadInfo.piAuxData.nLen / uLen <= 0)
                {
                    LogFile.LogErr(string.Format("原有文件数据条数为0"));
                    return false;
                }
                List<NdaTestInfo29> listNdaTest = ndaFile.ReadTestInfo();
                if (listNdaTest == null || listNdaTest.Count <= 0)
                {
                    LogFile.LogErr(string.Format("读取原有文件的测试信息失败:{0}", ndaFile.ErrCode));
                    return false;
                }
                if (listNdaTest[0].btDevID != DevID || listNdaTest[0].btSubDevID != UnitID ||
                    listNdaTest[0].btChlID != ChlID || listNdaTest[0].nTestID != TestID)
                {
                    LogFile.LogErr(string.Format("原有文件的测试信息与当前文件不一致"));
                    return false;
                }
                // The stored start-time bytes, read as text, must equal StartTime from the
                // database, so a file from a run with a different start time is not reused.
                if (StrChg.ByteToStr(listNdaTest[0].chStartTimes, true) != StartTime)
                {
                    LogFile.LogErr(string.Format("原有文件的启动时间与当前文件不一致"));
                    return false;
                }

                LogFile.LogHit(string.Format("测试{0}-{1}-{2}-{3}已存在，断点续传下载数据", DevUid, UnitID, ChlID, TestID));
                _ndaExist = ndaFile;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("读取原有文件的测试信息失败:{0}", e.Message));
                return false;
            }
            finally
            {
                if (_ndaExist != ndaFile)
                {
                    ndaFile.CloseFile();
                }
            }
            return true;
        }

        private void SetDownloadFaild(ErrType errType)
        {
            // Marks the task failed and finished. The Status setter closes and deletes the NDA
            // file, then ErrCode is set, which clears any ErrCodeStr text. Listeners are notified,
            // and the error text is logged with the type and name of the calling method, taken
            // from stack frame 1. Both clients are released last.
            Status = DownloadStatus.type.failed;
            _progress = Progress.finish;
            ErrCode = errType;
            if (ResetStatus != null)
            {
                ResetStatus(this, new EventArgs());
            }
            if (DownloadFailed != null)
            {
                DownloadFailed(this, new EventArgs());
            }
            StackTrace st = new StackTrace();

            // 获取导致这个方法被调用的方法的堆栈信息
            StackFrame sf = st.GetFrame(1);
            LogFile.GetInstance().WriteLine(Common.Log.Leaver.System,
                string.Format("{0}.{1} {2}",
                sf.GetMethod().DeclaringType.FullName,
                sf.GetMethod().Name,
                Text(errType)));
            DisposeClient();
            GC.Collect();
        }

        /// <summary>
        /// 完成任务
        /// </summary>
        private void SetDownloadFinish()
        {
            // Ends the data phase. Clients are closed, a reused earlier file is closed and
            // deleted, and FileSize becomes the real size if the file is still open. When an
            // in-use file skipped the download in StartDownLoad, the file was never opened here,
            // so FileSize keeps the length measured there.
            DisposeClient();
            if (_ndaExist != null)
            {
                _ndaExist.CloseFile();
                LogFile.LogHit(string.Format("删除原有文件{0}", _ndaExist.FilePath));
                File.Delete(_ndaExist.FilePath);
                _ndaExist = null;
            }
            if (NdaFilee.IsOpened)
            {
                FileSize = NdaFilee.RealFileSize;
            }

            NdaFilee.CloseFile();
            if (!ExportExcel)
            {
                // Without Excel export, a FilePath that differs from NdaPath receives a copy and
                // the working file is deleted; copy errors are only logged. Status finish is set
                // before the copy, and its setter closes the already closed file again.
                if (NdaPath != FilePath)
                {
                    try
                    {
                        _progress = Progress.finish;
                        Status = DownloadStatus.type.finish;
                        File.Copy(NdaPath, FilePath, true);
                        File.Delete(NdaPath);
                    }
                    catch (Exception e)
                    {
                        LogFile.LogErr(e.ToString());
                    }
                }
            }

            // With Excel export the task waits for StartExport instead of finishing. Otherwise it
            // finishes, optionally opens the result in the viewer with the window handle, copies
            // it to RemoteDirectory and raises DownloadFinished.
            if (ExportExcel)
            {
                _hasReport = true;
                Status = DownloadStatus.type.waitExport;
                _progress = Progress.WaitExport;
                if (RefreshImage != null)
                {
                    RefreshImage(this, new EventArgs());
                }
            }
            else
            {
                _progress = Progress.finish;
                Status = DownloadStatus.type.finish;
                if (OpenWhenFinished)
                {
                    string strPath = Application.StartupPath + "\\BTSDA.exe";
                    string strPara = string.Format("\"{0}\" \"hwnd={1}\"", FilePath, _receiveHandle);
                    LogFile.LogHit(strPara);
                    Process.Start(strPath, strPara);
                }

                if (!string.IsNullOrWhiteSpace(RemoteDirectory))
                {
                    // The file name is taken from the last backslash onward, keeping the
                    // backslash, so a path ending in \a.nda lands at RemoteDirectory followed by
                    // \a.nda. The same copy runs after a successful export in OnExportProgress.
                    string strFileName = FilePath.Substring(FilePath.LastIndexOf('\\'));
                    string strNewFilePath = RemoteDirectory + strFileName;
                    try
                    {
                        if (Directory.Exists(RemoteDirectory))
                        {
                            using (new FuncTime("远程拷贝", 10))
                            {
                                File.Copy(FilePath, strNewFilePath, true);
                            }
                        }
                        else
                        {
                            LogFile.LogErr("远程路径不存在,远程路径拷贝失败！");
                        }
                    }
                    catch (Exception e)
                    {
                        LogFile.LogErr(string.Format("远程路径拷贝失败！{0}",e.Message));
                    }
                }

                if (DownloadFinished != null)
                {
                    DownloadFinished(this, new EventArgs());
                }
            }
            if (ResetStatus != null)
            {
                ResetStatus(this, new EventArgs());
            }
            GC.Collect();
        }
        #region 版本信息

        /// <summary>
        /// Starts the version stage by replacing the info client. The request itself is sent from
        /// OnSvrOnLine once the new client reports it is online.
        /// </summary>
        private void DownloadVersionInfo()
        {
            _progress = Progress.version;
            if (_client != null)
            {
                _client.Disconnect();
                _client.Dispose();
                _client = null;
            }
            _client = new Network.Client(SvrIP, (object)this);
            _client.OnLineMsg += new NetMsg(_downLoadClient_OnLineMsg);
        }
        /// <summary>
        /// Takes the version block from the server reply, overwrites its client-version field with
        /// a 56-byte UTF-8 label built from ProductVersion and a fixed build tag, and saves it.
        /// Device types before CBTS85 then go to the serial-number stage.
        /// </summary>
        private void OnGetVersionInfo(NetEvent e)
        {
            NdaDefine.NdaVersionInfo devinfo = (NdaDefine.NdaVersionInfo)e.Msg1;
            string strCurVerText = string.Format("BTS Client {0}({1})", ProductVersion, "2021.07.02");
            devinfo.btCurSClientVer = new byte[56];
            SetValueUtf8(ref devinfo.btCurSClientVer, strCurVerText);
            NdaFilee.SaveVersionInfo(devinfo);

            // Device types from CBTS85 up skip the serial step and go straight to the GUID step.
            if (DeviceType < DevType.type.CBTS85)
            {
                DownloadSnInfo();
            }
            else
            {
                DownloadGuidFile();
            }

        }
        #endregion

        #region 序列号

        /// <summary>
        /// Requests both kinds of serial number over the info client. If that client is null or
        /// disconnected, it is recreated and the method returns, and the requests are sent later
        /// only if OnSvrOnLine finds _progress at sn. The test ID sent is 0 for a current test on a
        /// server older than SnByTestIdMinSvrVersion: version 1887 sends 0, version 1888 sends the
        /// real ID.
        /// </summary>
        private void DownloadSnInfo()
        {
            if (_client == null || _client.Connected == false)
            {
                if (_client != null)
                {
                    _client.Disconnect();
                    _client.Dispose();
                    _client = null;
                }
                _client = new Network.Client(SvrIP, (object)this);
                _client.OnLineMsg += new NetMsg(_downLoadClient_OnLineMsg);
                return;
            }

            uint uiTestId = TestID;
            if (IsCurrTest && (int)_client.SvrVersion < SnByTestIdMinSvrVersion)
            {
                uiTestId = 0;
            }
            _client.SendGetZwjSnEx(DeviceType, DevID, UnitID, ChlID, uiTestId, (object)this);
            _client.SendGetXwjSn(DeviceType, DevID, UnitID, ChlID, uiTestId, (object)this);
        }

        /// <summary>
        /// Saves the serial block from this reply without advancing the stage.
        /// </summary>
        private void OnGetZwjSnInfo(NetEvent e)
        {
            NdaDefine.NdaZwjSn zwjSnInfo = (NdaDefine.NdaZwjSn)e.Msg1;

            NdaFilee.SaveZwjSNInfo(zwjSnInfo);
        }

        /// <summary>
        /// This reply drives the next stage. A non-empty list is saved, and the GUID stage starts
        /// even when the list is empty or not of the expected type.
        /// </summary>
        private void OnGetXwjSnInfo(NetEvent e)
        {
            List<NdaDefine.NdaXwjSn> listXwjSnInfo = e.Msg1 as List<NdaDefine.NdaXwjSn>;
            if (listXwjSnInfo != null)
            {
                if (listXwjSnInfo.Count > 0)
                {
                    NdaFilee.SaveXwjSNInfo(listXwjSnInfo);
                }
            }

            DownloadGuidFile();
        }
        #endregion

        #region Guid文件

        //下载主通道文件
        private void DownloadGuidFile()
        {
            // Collects every GUID-backed file referenced by CurrStep and the modified step sets.
            // One seen-GUID list is shared across all sets, so a condition used in several sets is
            // fetched once. The list and a channel description go to a new
            // DownloadStepGuidFileManager after any earlier manager is released.
            _progress = Progress.GUID;
            if (_guidManager != null)
            {
                _guidManager.Dispose();
                _guidManager = null;
            }
            _listGuidFile = new List<NdaFile.GuidFile>();
            List<string> _listGuid = new List<string>();
            GetGuidFile(CurrStep.ListStep, _listGuid, _listGuidFile);
            foreach (ModifyStep mStep in ListModifyStep)
            {
                GetGuidFile(mStep.ListStep, _listGuid, _listGuidFile);
            }

            //优化GUID下载
            Channel dc = new Channel();
            dc.SvrIP = _svrIP;
            dc.DevType = _devType;
            dc.DevID = (ushort)_devID;
            dc.UnitID = (byte)_unitID;
            dc.ChlID = _chlID;
            _guidManager = new DownloadStepGuidFileManager(_listGuidFile, this, dc, TestID);
        }

        /// <summary>
        /// For each step, conditions whose GUID was already seen are skipped. A power-limit
        /// condition is stored as an Evl file; digit limits and manually set auxiliary limits are
        /// stored as Bts files; other condition types add nothing. Both limit expressions are added
        /// as Bts files without the seen check. A SIM test step with SIM parameters adds a SIM
        /// entry carrying its step ID and parameters, also without a duplicate check.
        /// </summary>
        private void GetGuidFile(List<StepItem> listStep, List<string> listGuid, List<NdaFile.GuidFile> listGuidFile)
        {
            foreach (StepItem item in listStep)
            {
                foreach (ConditionStep cStep in item.Limit.ListCondition)
                {
                    string strGuid = cStep.GUID.ToString();
                    if (listGuid.Contains(strGuid))
                    {
                        continue;
                    }
                    if (cStep.ConditionType == ConditionStep.type.Special_Condition_LimitPow)
                    {
                        listGuid.Add(strGuid);
                        listGuidFile.Add(new NdaFile.GuidFile(cStep.GUID, NdaFile.GuidFile.Type.Evl));
                    }
                    else if (cStep.ConditionType == ConditionStep.type.Condition_Chl_DigitLimit)
                    {
                        listGuid.Add(strGuid);
                        listGuidFile.Add(new NdaFile.GuidFile(cStep.GUID, NdaFile.GuidFile.Type.Bts));
                    }
                    else if (cStep.ConditionType == ConditionStep.type.Condition_Chl_AuxLimit && cStep.GlobleType == ConditionStep.SetType.Manual)
                    {
                        listGuid.Add(strGuid);
                        listGuidFile.Add(new NdaFile.GuidFile(cStep.GUID, NdaFile.GuidFile.Type.Bts));
                    }
                }
                if (item.Limit.LimitExpression1 != null)
                {
                    string strGuid = item.Limit.LimitExpression1.GUID.ToString();
                    listGuid.Add(strGuid);
                    listGuidFile.Add(new NdaFile.GuidFile(item.Limit.LimitExpression1.GUID, NdaFile.GuidFile.Type.Bts));
                }
                if (item.Limit.LimitExpression2 != null)
                {
                    string strGuid = item.Limit.LimitExpression2.GUID.ToString();
                    listGuid.Add(strGuid);
                    listGuidFile.Add(new NdaFile.GuidFile(item.Limit.LimitExpression2.GUID, NdaFile.GuidFile.Type.Bts));
                }
                if (item.StepTypee == StepType.type.Chl_SIMTest && item.Limit.simStep != null)
                {
                    NdaFile.GuidFile nFile = new NdaFile.GuidFile(item.Limit.simStep.GUID, NdaFile.GuidFile.Type.SIM);
                    nFile.StepID = item.StepID;
                    nFile.SimParam = item.Limit.simStep;
                    listGuidFile.Add(nFile);
                }
            }
        }
        #endregion

        #region IStepDownloadGuidFile
        /// <summary>
        /// Called by the GUID manager while it works, so OnTimer does not treat a long GUID
        /// download as stalled.
        /// </summary>
        public void DownloadHeartBeat()
        {
            _lastActionTime = DateTime.Now;
        }

        /// <summary>
        /// Ignored unless the task is in the GUID stage. SIM entries are loaded from their
        /// parameters and saved apart from the other GUID files. Then the step sets are written and
        /// the data stage starts, so the NDA file gets its SIM, GUID and step blocks before any
        /// records.
        /// </summary>
        public void DownloadGuidFinish()
        {
            LogFile.LogDebug("下载GUID文件");
            if (_progress == Progress.GUID)
            {
                List<NdaFile.GuidFile> listGuidFile1 = new List<NdaFile.GuidFile>();
                List<NdaFile.GuidFile> listGuidFile2 = new List<NdaFile.GuidFile>();
                foreach (NdaFile.GuidFile i in _listGuidFile)
                {
                    if (i.T == NdaFile.GuidFile.Type.SIM)
                    {
                        listGuidFile2.Add(i);
                    }
                    else
                    {
                        listGuidFile1.Add(i);
                    }
                }
                LogFile.LogDebug("加载SIM文件");
                foreach (NdaFile.GuidFile i in listGuidFile2)
                {
                    SimFile.LoadSimFile(i.SimParam);
                }
                LogFile.LogDebug("保存SIM文件");
                NdaFilee.SaveSimFile(listGuidFile2);
                LogFile.LogDebug("保存GUID文件");
                NdaFilee.SaveGuidFile(listGuidFile1);
                DownloadStep();
                GetDfInfoFromSvr();
            }
            else
            {
                LogFile.LogErr(string.Format("当前流程为:{0}", _progress));
            }
            return;
        }
        #endregion
        #region 应答事件响应

        /// <summary>
        /// Single handler for both kinds of client: connection changes, data-info and data replies,
        /// and version and serial replies. Both kinds of decode failure end the task. Every message
        /// refreshes _lastActionTime after it is handled, which restarts the OnTimer window even
        /// when the handler changed stage.
        /// </summary>
        private void _downLoadClient_OnLineMsg(NetEvent e)
        {
            switch (e.MsgType)
            {
                case NetEvent.type.OnLine: // <!-- 连接服务器上线 -->
                    OnSvrOnLine(e);
                    break;

                case NetEvent.type.OffLine: // <!-- 连接服务器离线 -->
                    OnSvrOffline(e);
                    break;

                case NetEvent.type.DecodePacketFailed: // <!-- 数据包解包失败 -->
                    OnDecodePacketFailed();
                    break;

                case NetEvent.type.DfInfo: // <!-- 响应得到DF数据信息 -->
                    OnRespGetDataInfo(e);
                    break;

                case NetEvent.type.DecodeDfFailed: // <!-- 数据包解包失败 -->
                    OnDecodePacketFailed();
                    break;

                case NetEvent.type.DfData: // <!-- 响应得到DF数据 -->
                    OnRespGetData(e);
                    break;

                case NetEvent.type.GetVersion: // <!-- 响应得到通道版本号 -->
                    OnGetVersionInfo(e);
                    break;

                case NetEvent.type.GetZwjSN: // <!-- 响应得到SN -->
                    OnGetZwjSnInfo(e);
                    break;

                case NetEvent.type.GetXwjSN: // <!-- 响应得到SN -->
                    OnGetXwjSnInfo(e);
                    break;
            }
            _lastActionTime = DateTime.Now;
        }
        /// <summary>
        /// Closes the info client and enters GetDataLen. A remote server gets a new data client,
        /// whose online event sends the data-info request; the local address copies from NDC files
        /// immediately on this thread.
        /// </summary>
        private void GetDfInfoFromSvr()
        {
            if (_client != null)
            {
                _client.Disconnect();
                _client.Dispose();
                _client = null;
            }
            LogFile.LogDebug(string.Format("下载DF数据前文件长度:{0}", FileSize));
            _progress = Progress.GetDataLen;
            _lastActionTime = DateTime.Now;
            if (SvrIP == "127.0.0.1")
            {
                DownLoadFromNdc();
            }
            else
            {
                InitClient();
            }
        }
        #endregion

        /// <summary>
        /// Follows the move records that link this test to earlier tests whose data continues into
        /// it. Each query takes the current channel and test as the move target and reads the
        /// source channel and test from the row. That source is inserted at the front of the list
        /// with the row's max sequence, and its NDC file is opened when a path exists. The walk
        /// stops when no row matches or cur_move_index is 1 or less, so the list runs from the
        /// oldest source to the main test.
        /// </summary>
        private void GetParalInfo(ParalNdc paralNdc)
        {
            string sql = "select * from h_bts_step_move where move_dev_uid = "
                + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and move_unit_id = " + UnitID
                + " and move_chl_id = " + ChlID + " and move_test_id = " + TestID;
            DataView dv = MySqlHelper.Execute(SvrIP, sql);
            // The first query only checks that a move exists and supplies first_test_index, which
            // every later query in the chain must also match.
            if (dv.Count <= 0)
            {
                return;
            }

            ulong ulFirstTestIndex = Sql.ParseUInt64(dv, 0, "first_test_index");

            DevType.type dt = DeviceType;
            int iDevID = DevID;
            int iUnitID = UnitID;
            int iChlID = ChlID;
            uint uTestID = TestID;
            uint uMoveindex = Sql.ParseUInt32(dv, 0, "cur_move_index");
            do
            {
                sql = "select * from h_bts_step_move where first_test_index = " + ulFirstTestIndex
                    + " and move_dev_uid = " + ValueValidate.MakeDevUid((byte)dt, iDevID)
                    + " and move_unit_id = " + iUnitID
                    + " and move_chl_id = " + iChlID + " and move_test_id = " + uTestID;
                dv = MySqlHelper.Execute(SvrIP, sql);
                if (dv.Count <= 0)
                {
                    break;
                }
                uMoveindex = Sql.ParseUInt32(dv, 0, "cur_move_index");
                uint uiDevUid = Sql.ParseUInt32(dv, 0, "dev_uid");
                dt = (DevType.type)ValueValidate.GetDevTypeFromDevUid(uiDevUid);
                iDevID = ValueValidate.GetDevIDFromDevUid(uiDevUid);
                iUnitID = Sql.ParseByte(dv, 0, "unit_id");
                iChlID = Sql.ParseByte(dv, 0, "chl_id");
                uTestID = Sql.ParseUInt32(dv, 0, "test_id");

                ParalNdcItem paral = new ParalNdcItem(this);
                paral.MaxSeqID = Sql.ParseUInt32(dv, 0, "max_seq_id");
                paralNdc.ListNdc.Insert(0, paral);

                string FullPath = Common.MySql.GetNdcPath(SvrIP, (byte)dt, iDevID, iUnitID, iChlID, uTestID);
                if (!string.IsNullOrWhiteSpace(FullPath))
                {
                    if (!paral.OpenNdc(Common.BTS.GetWindowsServiceInstallPath("BtsServer"), FullPath))
                    {
                        LogFile.LogErr(string.Format("打开NDC文件{0}失败", FullPath));
                    }
                }

            } while (uMoveindex > 1);
        }

        /// <summary>
        /// Copies data straight from NDC files when the server is local. The main file sits last in
        /// a ParalNdc list after any chained predecessors, and ParalSeqID offsets each file's
        /// sequence numbers. Records are read in three passes: every file's log records (ID -1),
        /// then main records (ID 0), then, for each ListAuxID entry from index 1, an aux-position
        /// marker followed by that channel's records. The using block closes all files at the end.
        /// </summary>
        private void DownLoadFromNdc()
        {
            using (ParalNdc paralNdc = new ParalNdc())
            {
                string strMainPath = Common.MySql.GetNdcPath(SvrIP, (byte)DeviceType, DevID, UnitID, ChlID, TestID);
                if (string.IsNullOrWhiteSpace(strMainPath))
                {
                    SetDownloadFaild(ErrType.noData);
                    return;
                }
                ParalNdcItem mainNdc = new ParalNdcItem(this);
                paralNdc.ListNdc.Insert(0, mainNdc);
                mainNdc.OpenNdc(Common.BTS.GetWindowsServiceInstallPath("BtsServer"), strMainPath);
                GetParalInfo(paralNdc);

                uint uiTestDataCount = paralNdc.DataCount(0);
                // If no records are counted across the chain, the task fails with DataNotUploaded
                // before any record is written.
                if (uiTestDataCount == 0)
                {
                    SetDownloadFaild(ErrType.DataNotUploaded);
                    return;
                }
                int nSize = Marshal.SizeOf(typeof(NdaData29));
                FileSize = NdaFilee.FileSize;
                ExistSize = FileSize;
                LogFile.LogDebug(string.Format("要下载的数据条数为:{0}，每条数据大小:{1},辅助通道个数:{2}, 当前文件大小:{3}", uiTestDataCount, nSize, ListAuxID.Count, ExistSize));
                // The size estimate assumes every ListAuxID entry has as many records as the main
                // data: 1000 records and three entries add 3000 record sizes.
                FileSize += uiTestDataCount * nSize * ListAuxID.Count;

                _progress = Progress.Main;
                for (int i = 0; i < paralNdc.ListNdc.Count; i++)
                {
                    if (paralNdc.ListNdc[i].NdcFile != null)
                    {
                        DownloadNdcC(paralNdc.ListNdc[i].NdcFile, -1, paralNdc.ParalSeqID(i));
                    }
                }
                for (int i = 0; i < paralNdc.ListNdc.Count; i++)
                {
                    if (paralNdc.ListNdc[i].NdcFile != null)
                    {
                        DownloadNdcC(paralNdc.ListNdc[i].NdcFile, 0, paralNdc.ParalSeqID(i));
                    }
                }

                _progress = Progress.Aux;
                _auxIndex = 1;
                while (_auxIndex < ListAuxID.Count)
                {
                    NdaFilee.SaveAuxDataPos(ListAuxID[_auxIndex].AuxChlID);
                    for (int i = 0; i < paralNdc.ListNdc.Count; i++)
                    {
                        if (paralNdc.ListNdc[i].NdcFile != null)
                        {
                            DownloadNdcC(paralNdc.ListNdc[i].NdcFile, ListAuxID[_auxIndex].AuxChlID, paralNdc.ParalSeqID(i));
                        }
                    }
                    _auxIndex++;
                }
                SetDownloadFinish();
            }
        }

        /// <summary>
        /// These extraction handlers only refresh _lastActionTime, so a long NDC extraction does
        /// not trip OnTimer. ParalNdcItem forwards NdcFile.Extraction here.
        /// </summary>
        internal void extr_ExtractionFinished(object sender, EventArgs e)
        {
            _lastActionTime = DateTime.Now;
        }

        internal void extr_FileExists(object sender, FileOverwriteEventArgs e)
        {
            _lastActionTime = DateTime.Now;
        }

        internal void extr_FileExtractionStarted(object sender, FileInfoEventArgs e)
        {
            _lastActionTime = DateTime.Now;
        }

        internal void extr_Extracting(object sender, ProgressEventArgs e)
        {
            _lastActionTime = DateTime.Now;
        }

        /// <summary>
        /// One NDC file in a chain of tests, plus the highest sequence number the move table
        /// records for it; ParalNdc uses that number to offset later files. Dispose closes the
        /// file, but the class is not IDisposable, so ParalNdc calls Dispose explicitly.
        /// </summary>
        private class ParalNdcItem
        {
            public NdcFile NdcFile
            {
                get { return _ndcFile; }
            }

            public uint MaxSeqID
            {
                get { return _maxSeqID; }
                set { _maxSeqID = value; }
            }

            public ParalNdcItem(DownloadTaskItem parent)
            {
                _parent = parent;
            }

            public void Dispose()
            {
                if (_ndcFile != null)
                {
                    _ndcFile.CloseFile();
                    _ndcFile = null;
                }
            }

            public bool OpenNdc(string strSvrRoot, string strMainPath)
            {
                // Replaces any open file. If the new file fails to open, it is closed, NdcFile
                // becomes null and false is returned; DownLoadFromNdc then skips that item.
                if (_ndcFile != null)
                {
                    _ndcFile.CloseFile();
                    _ndcFile = null;
                }
                _ndcFile = new NdcFile();
                _ndcFile.FilePathMain = strMainPath;
                _ndcFile.Extraction += new EventHandler(_ndcFile_Extraction);
                if (!_ndcFile.OpenFile(true))
                {
                    LogFile.LogErr(string.Format("打开文件{0}失败", strMainPath));
                    _ndcFile.CloseFile();
                    _ndcFile = null;
                    return false;
                }
                return true;
            }

            private void _ndcFile_Extraction(object sender, EventArgs e)
            {
                _parent.extr_ExtractionFinished(sender, e);
            }

            private NdcFile _ndcFile = null;
            private uint _maxSeqID = 0;
            private DownloadTaskItem _parent;
        }

        /// <summary>
        /// Chain of NDC items, oldest first and main last. Dispose closes every file and clears the
        /// list.
        /// </summary>
        private class ParalNdc : IDisposable
        {
            public List<ParalNdcItem> ListNdc
            {
                get { return _listNdc; }
                set { _listNdc = value; }
            }

            public void Dispose()
            {
                Dispose(true);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    foreach (ParalNdcItem item in _listNdc)
                    {
                        item.Dispose();
                    }
                    _listNdc.Clear();
                }
            }

            private List<ParalNdcItem> _listNdc = new List<ParalNdcItem>();

            public uint ParalSeqID(int nParalIndex)
            {
                // Sequence offset for an item: the sum of MaxSeqID over all items before it. With
                // MaxSeqID values 1000, 1500 and 0, item 2 gets 2500 and item 0 gets 0.
                uint uAdd = 0;
                for (int i = 0; i < nParalIndex; i++)
                {
                    uAdd += _listNdc[i].MaxSeqID;
                }
                return uAdd;
            }

            public uint DataCount(int nAuxID)
            {
                // Record count used for the progress estimate. With several items it is the
                // MaxSeqID sum of all items except the last two, plus the last item's own count;
                // with one item, that item's count; with none, 0. Two items whose last holds 800
                // records give 0 + 800.
                uint uCount = 0;
                if (_listNdc.Count > 1)
                {
                    uCount = ParalSeqID(_listNdc.Count - 2);
                    if (_listNdc[_listNdc.Count - 1].NdcFile != null)
                    {
                        uCount += _listNdc[_listNdc.Count - 1].NdcFile.DataCount(nAuxID, 0, 0, 0);
                    }
                }
                else if (_listNdc.Count > 0)
                {
                    if (_listNdc[0].NdcFile != null)
                    {
                        uCount += _listNdc[0].NdcFile.DataCount(nAuxID, 0, 0, 0);
                    }
                }
                return uCount;
            }
        }

        private bool DownloadNdcC(NdcFile ndcFile, int nAuxID, uint nAdd)
        {
            // Copies one NDC stream into the NDA file through the native converter, in chunks of
            // at most 50,000 records. nAuxID picks the stream: -1 is the log file, 0 the main
            // file, a positive value that aux file; other negative values are skipped. Log and
            // main records both go to main data. A null file fails with fileDonotOpen, and an
            // empty stream returns true at once.
            try
            {
                if (ndcFile == null)
                {
                    ErrCode = ErrType.fileDonotOpen;
                    return false;
                }
                if (ndcFile.DataCount(nAuxID, 0, 0, 0) <= 0)
                {
                    return true;
                }
                string strNdcPath = null;
                if (nAuxID == 0)
                {
                    strNdcPath = ndcFile.FullFilePathMain;
                }
                else if (nAuxID > 0)
                {
                    strNdcPath = ndcFile.DicFullPathAux[nAuxID];
                }
                else if (nAuxID == -1)
                {
                    strNdcPath = ndcFile.FullFilePathLog;
                }
                else
                {
                    return true;
                }

                IntPtr pSrcPath = Marshal.StringToHGlobalUni(strNdcPath);
                uint nMaxCount = Math.Min(50000, ndcFile.DataCount(nAuxID, (byte)0, (byte)0, 0));
                NdaData29[] ndadata1 = NdaMemory.NewNdaData29((int)nMaxCount);
                // The record buffer is pinned so the native converter can write into it by
                // address. It is unpinned and released after the loop.
                GCHandle hObject2 = GCHandle.Alloc(ndadata1, GCHandleType.Pinned);
                IntPtr pDataBuf = hObject2.AddrOfPinnedObject();
                // The loop starts at sequence 1 and steps by the chunk size, so 120,000 records
                // are read starting at 1, 50,001 and 100,001. A failed save stops the loop.
                for (uint i = 1; i <= ndcFile.DataCount(nAuxID, (byte)0, (byte)0, 0); )
                {
                    _lastActionTime = DateTime.Now;
                    // The cast (byte)nAuxID is unchecked, so the log stream's -1 reaches the
                    // converter as 255.
                    int iRead = NdcToNda(pSrcPath, i, pDataBuf, nMaxCount, nAdd, (byte)nAuxID);
                    if (iRead == 0)
                    {
                        LogFile.LogHit(string.Format("文件{0}读取数据条数为0，起始序号:{1}", strNdcPath, i));
                    }
                    LogFile.LogHit(string.Format("文件{0}起始序号:{1},读取数据条数:{2}", strNdcPath, i, iRead));
                    bool bRet = false;
                    if (nAuxID <= 0)
                    {
                        bRet = NdaFilee.SaveMainData(ndadata1, iRead);
                    }
                    else
                    {
                        bRet = NdaFilee.SaveAuxData(ndadata1, iRead);
                    }
                    if (!bRet)
                    {
                        break;
                    }
                    // ExistSize follows the file size after every chunk, raising ResetProgress
                    // each time.
                    ExistSize = NdaFilee.FileSize;
                    i += nMaxCount;
                }
                hObject2.Free();
                Marshal.FreeHGlobal(pSrcPath);
                NdaMemory.FreeNdaData29(ndadata1);
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                ErrCodeStr = e.Message;

                return false;
            }
        }

        private bool DownloadNdc(NdcFile ndcFile, int nAuxID, uint nAdd)
        {
            // Managed counterpart of DownloadNdcC. It seeks each record in turn and fills the
            // NdaData29 fields one by one, saving every 50,000 records and then the remainder.
            // Records that fail IsOK are skipped, device types before CBTS60 return false, and
            // _maxSeqID tracks the highest main sequence.
            try
            {
                if (ndcFile == null)
                {
                    ErrCode = ErrType.fileDonotOpen;
                    return false;
                }
                if (ndcFile.DataCount(nAuxID, 0, 0, 0) <= 0)
                {
                    return true;
                }
                int nDataCount = 0;
                uint nMaxCount = Math.Min(50000, ndcFile.DataCount(nAuxID, (byte)0, (byte)0, 0));
                NdaData29[] listNdaData = new NdaData29[nMaxCount];
                for (uint i = 0; i < ndcFile.DataCount(nAuxID, (byte)0, (byte)0, 0); i++)
                {
                    _lastActionTime = DateTime.Now;
                    if (DeviceType >= DevType.type.CBTS60)
                    {
                        ndcFile.Seek(nAuxID, i + 1, 0, 0);
                        if (!ndcFile.IsOK())
                        {
                            continue;
                        }

                        if (ndcFile.DataFlag() == 85 || (ndcFile.DataFlag() == 0 && ndcFile.SeqID(true) != 0))
                        {
                            _maxSeqID = ndcFile.SeqID(true);
                        }

                        listNdaData[nDataCount].btFlag = ndcFile.DataFlag();
                        listNdaData[nDataCount].btAuxChlID = (byte)nAuxID;
                        listNdaData[nDataCount].nSeq = ndcFile.SeqID(true) + nAdd;
                        listNdaData[nDataCount].nCycleID = ndcFile.CycleID();
                        listNdaData[nDataCount].btStepID = (byte)ndcFile.StepID();
                        listNdaData[nDataCount].btStepType = ndcFile.StepType();
                        listNdaData[nDataCount].btStepChgCount = ndcFile.StepChgCount();
                        listNdaData[nDataCount].dwTime = ndcFile.TestTime();
                        listNdaData[nDataCount].nIR = ndcFile.IR();
                        listNdaData[nDataCount].iTemp = ndcFile.Temp();
                        listNdaData[nDataCount].wATimeYear = ndcFile.ATimeYear();
                        listNdaData[nDataCount].btATimeMon = ndcFile.ATimeMonth();
                        listNdaData[nDataCount].btATimeDay = ndcFile.ATimeDay();
                        listNdaData[nDataCount].btATimeHour = ndcFile.ATimeHour();
                        listNdaData[nDataCount].btATimeMin = ndcFile.ATimeMin();
                        listNdaData[nDataCount].btATimeSec = ndcFile.ATimeSec();
                        listNdaData[nDataCount].btPlaceholder = 0;
                        listNdaData[nDataCount].dwCurStepRange = ndcFile.CurStepRange();
                        listNdaData[nDataCount].dwCRC32 = 0;

                        // For CBTS85 and later, readings are taken in automatic units and scaled:
                        // voltage and current by 10, capacity and energy by 10 × 3600. So 1.5
                        // becomes 15 and 54000.
                        if (DeviceType >= DevType.type.CBTS85)
                        {
                            listNdaData[nDataCount].iVol = (int)(ndcFile.Volt(Unit.UnitIndex.automaticV) * 10);
                            listNdaData[nDataCount].iCur = (int)(ndcFile.Curr(Unit.UnitIndex.automaticI) * 10);
                            listNdaData[nDataCount].nCCap = (long)(ndcFile.CCap(Unit.UnitIndex.automaticQ) * 10 * 3600);
                            listNdaData[nDataCount].nDCCap = (long)(ndcFile.DCap(Unit.UnitIndex.automaticQ) * 10 * 3600);
                            listNdaData[nDataCount].nCEng = (long)(ndcFile.CEng(Unit.UnitIndex.automaticE) * 10 * 3600);
                            listNdaData[nDataCount].nDCEng = (long)(ndcFile.DEng(Unit.UnitIndex.automaticE) * 10 * 3600);
                        }
                        else
                        {
                            listNdaData[nDataCount].iVol = ndcFile.Volt();
                            listNdaData[nDataCount].iCur = ndcFile.Curr();
                            listNdaData[nDataCount].nCCap = ndcFile.CCap();
                            listNdaData[nDataCount].nDCCap = ndcFile.DCap();
                            listNdaData[nDataCount].nCEng = ndcFile.CEng();
                            listNdaData[nDataCount].nDCEng = ndcFile.DEng();
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("暂不支持的设备类型:{0}", DeviceType));
                        return false;
                    }
                    nDataCount++;

                    // A full batch saves the whole array, which at this point holds exactly
                    // nMaxCount records.
                    if (nDataCount >= nMaxCount)
                    {
                        if (nAuxID <= 0)
                        {
                            NdaFilee.SaveMainData(listNdaData, listNdaData.Count());
                        }
                        else
                        {
                            NdaFilee.SaveAuxData(listNdaData, listNdaData.Count());
                        }
                        ExistSize = NdaFilee.FileSize;
                        nDataCount = 0;
                    }
                }

                if (nDataCount > 0)
                {
                    if (nAuxID <= 0)
                    {
                        NdaFilee.SaveMainData(listNdaData, nDataCount);
                    }
                    else
                    {
                        NdaFilee.SaveAuxData(listNdaData, nDataCount);
                    }
                }
                ExistSize = NdaFilee.FileSize;
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                ErrCodeStr = e.Message;

                return false;
            }
        }
        #region 客户端相关

        private void InitClient()
        {
            // Replaces the data client. The request for the current stage is sent from OnSvrOnLine
            // once the client is online.
            if (_downLoadClient != null)
            {
                _downLoadClient.Disconnect();
                _downLoadClient.Dispose();
                _downLoadClient = null;
            }
            _downLoadClient = new DownloadClient80(SvrIP, (object)this);
            _downLoadClient.OnLineMsg += new NetMsg(_downLoadClient_OnLineMsg);
        }
        #endregion

        #region BtsClient(8.0)
        #region 应答事件响应
        /// <summary>
        /// 上线操作
        /// </summary>
        /// <param name="e"></param>
        private void OnSvrOnLine(NetEvent e)
        {
            // Sends the request for the current stage once a client connects. The data client asks
            // for data info in GetDataLen. In Main or Aux it empties the packet buffer and asks
            // for records from _currSeqID; in Aux with no channels left it finishes instead. The
            // info client sends the version request or the serial requests. DownloadClient80 is
            // tested first, so it never reaches the Network.Client branch.
            LogFile.LogHit(string.Format("服务器{0}连接成功,连接类型:{1}", e.SvrIP, e.Client.ClientType));
            if (e.Client is DownloadClient80)
            {

                if (_progress == Progress.GetDataLen)
                {
                    _downLoadClient.SendGetDataInfo((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, ChlID, TestID, 0);
                }
                else if (_progress == Progress.Main)
                {
                    // Record transfer requires a device type at or after CBTS24 in DevType order;
                    // earlier types only log.
                    if (DeviceType >= DevType.type.CBTS24)
                    {
                        ClearDataBuf();
                        _downLoadClient.SendGetData((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, ChlID, 0, TestID, _currSeqID);
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("暂不支持的设备类型:{0}", DeviceType));
                    }
                }
                else if (_progress == Progress.Aux)
                {
                    if (_auxIndex < ListAuxID.Count)
                    {
                        if (DeviceType >= DevType.type.CBTS24)
                        {
                            ClearDataBuf();
                            _downLoadClient.SendGetData((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, (int)ChlID,
                            ListAuxID[_auxIndex].AuxChlID, TestID, _currSeqID);
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("暂不支持的设备类型:{0}", DeviceType));
                        }
                    }
                    else
                    {
                        SetDownloadFinish();
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("当前流程错误:{0}", _progress));
                }
            }
            else if (e.Client is Network.Client)
            {
                if (_progress == Progress.version)
                {
                    _client.SendGetVersionInfo(DeviceType, (ushort)(byte)DevID, (byte)UnitID, (int)ChlID, TestID, (object)this);
                }
                else if (_progress == Progress.sn)
                {
                    DownloadSnInfo();
                }
                else
                {
                    LogFile.LogErr(string.Format("当前流程错误:{0}", _progress));
                }
            }
            else
            {
                LogFile.LogErr(string.Format("客户端类型错误:{0}", e.Client.GetType()));
            }
        }

        private void OnSvrOffline(NetEvent e)
        {
            // Only a data client dropping while the task is running fails it. An info-client
            // disconnect is just logged, and OnTimer retries that stage later.
            LogFile.LogHit(string.Format("服务器{0}断开连接,连接类型:{1}", e.SvrIP, e.Client.ClientType));
            if (e.Client is DownloadClient80)
            {
                if (Status == DownloadStatus.type.running)
                {
                    LogFile.LogErr("服务器断开连接，下载数据失败");
                    SetDownloadFaild(ErrType.svrDisconnect);
                }
            }
        }

        private void OnRespGetDataInfo(NetEvent e)
        {
            // Handles the data-info reply: Msg1 is the result, Msg2 the record count and Msg3 the
            // package count. The size estimate is added as in DownLoadFromNdc. On success the main
            // pass starts; any other result fails the task with the matching code, or unknowErr
            // for unlisted results.
            PacketGetDfDataInfoResp.ResultType rt = (PacketGetDfDataInfoResp.ResultType)(byte)e.Msg1;
            uint uiTestDataCount = (uint)e.Msg2;
            int nSize = Marshal.SizeOf(typeof(NdaData29));
            FileSize = NdaFilee.FileSize;
            ExistSize = FileSize;
            LogFile.LogDebug(string.Format("要下载的数据条数为:{0}，每条数据大小:{1},辅助通道个数:{2}, 当前文件大小:{3}", uiTestDataCount, nSize, ListAuxID.Count, ExistSize));
            FileSize += uiTestDataCount * nSize * ListAuxID.Count;
            _packageCount = (ushort)e.Msg3;
            if (rt == PacketGetDfDataInfoResp.ResultType.Succeed)
            {
                _progress = Progress.Main;
                ClearDataBuf();

                // Reuse of main records: all main records of the earlier file except its last 20
                // are copied in blocks of 100,000. After each block, the last record whose flag is
                // 0x55, or 0 with a non-zero sequence, sets _currSeqID and _maxSeqID, and the
                // transfer resumes from that sequence. With 250,030 old records, 250,010 are
                // copied as 100,000, 100,000 and 50,010; with 20 or fewer the transfer starts at
                // 0.
                if (_ndaExist != null)
                {
                    uint uLen = (uint)Marshal.SizeOf(typeof(NdaData29));
                    uint uDataCount = _ndaExist.HeadInfo.piMainData.nLen / uLen;
                    if (uDataCount > 20)
                    {
                        uDataCount -= 20;
                        const uint onceCount = 100000;
                        for (uint i = 0; i < uDataCount; )
                        {
                            uint offset = i * uLen;
                            uint count = onceCount;
                            if (count > uDataCount - i)
                            {
                                count = uDataCount - i;
                            }
                            _ndaExist.SeekRead(_ndaExist.HeadInfo.piMainData.nBegin + offset, SeekOrigin.Begin);
                            byte[] data = _ndaExist.ReadNdaBuf((int)count);
                            NdaFilee.SaveMainData(data);
                            ExistSize = NdaFilee.FileSize;
                            int iDCount = data.Count() / (int)uLen;
                            for (int j = iDCount - 1; j >= 0; j--)
                            {
                                byte[] tempData = new byte[uLen];
                                Array.Copy(data, j * ((int)uLen),
                                    tempData, 0, uLen);
                                NdaData29 ndaData = (NdaData29)StructChange.BytesToStruct(tempData, typeof(NdaData29));

                                if (ndaData.btFlag == 0x55 || (ndaData.btFlag == 0 && ndaData.nSeq != 0))
                                {
                                    _currSeqID = ndaData.nSeq;
                                    _maxSeqID = _currSeqID;
                                    break;
                                }
                            }
                            i += count;
                        }
                        LogFile.LogDebug(string.Format("从原有文件获取{0}条主通道数据,最大数据序号:{1}", uDataCount, _currSeqID));
                        _downLoadClient.SendGetData((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, (int)ChlID, 0, TestID, _currSeqID);
                    }
                    else
                    {
                        _downLoadClient.SendGetData((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, (int)ChlID, 0, TestID, 0);
                    }
                }
                else
                {
                    _downLoadClient.SendGetData((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, (int)ChlID, 0, TestID, 0);
                }
            }
            else
            {
                switch (rt)
                {
                    case PacketGetDfDataInfoResp.ResultType.CannotFindFile:
                        SetDownloadFaild(ErrType.cannotFindFile);
                        break;

                    case PacketGetDfDataInfoResp.ResultType.OffsetErr:
                        SetDownloadFaild(ErrType.offsetErr);
                        break;

                    case PacketGetDfDataInfoResp.ResultType.DBErr:
                        SetDownloadFaild(ErrType.dbErr);
                        break;

                    case PacketGetDfDataInfoResp.ResultType.NoNewData:
                        SetDownloadFaild(ErrType.noNewData);
                        break;

                    case PacketGetDfDataInfoResp.ResultType.NetErr:
                        SetDownloadFaild(ErrType.networkErr);
                        break;

                    case PacketGetDfDataInfoResp.ResultType.NdcVerErr:
                        SetDownloadFaild(ErrType.ndcVerErr);
                        break;

                    default:
                        SetDownloadFaild(ErrType.unknowErr);
                        break;
                }
            }
        }

        private void AddDataBuf(List<byte> listData)
        {
            // Appends packet bytes after the valid part, overwriting old slots and growing the
            // list only when needed, so the list is reused across packages. With 300 stale bytes
            // and a cleared length, a 200-byte packet overwrites slots 0 to 199 and the length
            // becomes 200.
            for (int i = 0; i < listData.Count; i++)
            {
                if (_dataBufLen + i >= _listCurrDataBuf.Count)
                {
                    _listCurrDataBuf.Add(listData[i]);
                }
                else
                {
                    _listCurrDataBuf[_dataBufLen + i] = listData[i];
                }
            }
            _dataBufLen += listData.Count;
        }
        private void ClearDataBuf()
        {
            // Only resets the valid length. The old bytes stay in the list until later packets
            // overwrite them.
            _dataBufLen = 0;
        }
        private void GetExistAuxPos(byte btAuxID, ref uint nPos, ref uint nLen)
        {
            // Finds where an auxiliary channel's data sits in the earlier file. Its length is the
            // gap to the next entry's position, or, for the last entry, the distance to the end of
            // the aux area. With entries at 1000 and 5000 and an aux area starting at 1000 with
            // length 9000, the first entry gets 4000 and the second 5000. Both outputs stay 0
            // without an earlier file or a matching entry; if an ID repeats, the last match wins.
            nPos = 0;
            nLen = 0;
            if (_ndaExist == null)
            {
                return;
            }
            List<NdaAuxDataPos> ndaAuxPos = _ndaExist.ReadAuxDataPos();
            for (int i = 0; i < ndaAuxPos.Count; i++)
            {
                if (ndaAuxPos[i].btAuxChannelID == btAuxID)
                {
                    nPos = ndaAuxPos[i].nPos;
                    if (i < ndaAuxPos.Count - 1)
                    {
                        nLen = ndaAuxPos[i + 1].nPos - ndaAuxPos[i].nPos;
                    }
                    else if (_ndaExist.HeadInfo.piAuxData.nBegin + _ndaExist.HeadInfo.piAuxData.nLen > ndaAuxPos[i].nPos)
                    {
                        nLen = _ndaExist.HeadInfo.piAuxData.nBegin + _ndaExist.HeadInfo.piAuxData.nLen - ndaAuxPos[i].nPos;
                    }
                }
            }
        }
        private void OnRespGetData(NetEvent e)
        {
            // Handles data replies. ContinueTransfer appends the packet bytes. SendComplete
            // carries the package count and the uncompressed length. Complete appends the bytes
            // and decodes. Eof decodes what remains and moves on to the next entry of ListAuxID,
            // finishing after the last one.
            PacketGetDfDataResp.ResultType status = (PacketGetDfDataResp.ResultType)(byte)e.Msg1;
            List<byte> dataList = e.Msg2 as List<byte>;

            if (status == PacketGetDfDataResp.ResultType.Eof)
            {
                DecodeDataBuf();
                // The main pass runs with _auxIndex 0, so its Eof moves to index 1. With one entry
                // or none, the task finishes here.
                _auxIndex++;
                if (_auxIndex >= ListAuxID.Count)
                {
                    SetDownloadFinish();
                    return;
                }
                _progress = Progress.Aux;
                // The aux-position marker is written before this channel's first record, so the
                // NDA file can locate the channel's block.
                NdaFilee.SaveAuxDataPos(ListAuxID[_auxIndex].AuxChlID);
                ClearDataBuf();
                _currSeqID = 0;
                uint uAuxDataPos = 0;
                uint uAuxDataLen = 0;
                GetExistAuxPos(ListAuxID[_auxIndex].AuxChlID, ref uAuxDataPos, ref uAuxDataLen);
                // Auxiliary reuse follows the main pass: all but the last 20 records of this
                // channel's block in the earlier file are copied in blocks of 100,000, with
                // uOffset counting records from the start of the aux area. Here the last copied
                // record sets _currSeqID whatever its flag, and the request resumes from it.
                if (uAuxDataPos > 0 && uAuxDataLen > 0)
                {
                    uint uLen = (uint)Marshal.SizeOf(typeof(NdaData29));
                    uint uOffset = (uAuxDataPos - _ndaExist.HeadInfo.piAuxData.nBegin) / uLen;
                    uint uLocalCount = 0;
                    uint uMaxLocalCount = uAuxDataLen / uLen;
                    if (uMaxLocalCount > 20)
                    {
                        uMaxLocalCount -= 20;
                        const uint onceCount = 100000;
                        while (uLocalCount < uMaxLocalCount)
                        {
                            uint offset = uOffset * uLen;
                            uint count = onceCount;
                            if (count > uMaxLocalCount - uLocalCount)
                            {
                                count = uMaxLocalCount - uLocalCount;
                            }
                            _ndaExist.SeekRead(_ndaExist.HeadInfo.piAuxData.nBegin + offset, SeekOrigin.Begin);
                            byte[] data = _ndaExist.ReadNdaBuf((int)count);
                            NdaFilee.SaveAuxData(data);
                            ExistSize = NdaFilee.FileSize;
                            int iDCount = data.Count() / (int)uLen;
                            if (iDCount > 0)
                            {
                                byte[] tempData = new byte[uLen];
                                Array.Copy(data, (iDCount - 1) * ((int)uLen),
                                    tempData, 0, uLen);
                                NdaData29 ndaData = (NdaData29)StructChange.BytesToStruct(tempData, typeof(NdaData29));

                                _currSeqID = ndaData.nSeq;
                            }
                            uOffset += count;
                            uLocalCount += count;
                        }
                        _downLoadClient.SendGetData((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, (int)ChlID, ListAuxID[_auxIndex].AuxChlID, TestID, _currSeqID);
                        
                    }
                    else
                    {
                        _downLoadClient.SendGetData((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, (int)ChlID, ListAuxID[_auxIndex].AuxChlID, TestID, 0);
                    }
                }
                else
                {
                    _downLoadClient.SendGetData((Byte)DeviceType, (ushort)(byte)DevID, (byte)UnitID, (int)ChlID, ListAuxID[_auxIndex].AuxChlID, TestID, 0);
                }
            }
            else if (status == PacketGetDfDataResp.ResultType.ContinueTransfer)
            {
                if (dataList != null && dataList.Count > 0)
                {
                    AddDataBuf(dataList);
                }
            }
            else if (status == PacketGetDfDataResp.ResultType.SendComplete)
            {
                if (dataList != null && dataList.Count > 0)
                {
                    int nIndex = 0;
                    // The payload starts with a 16-bit package count followed by a 32-bit
                    // uncompressed length, decoded in that order from index 0.
                    _packageCount = Common.EncodeDecodeBase.DecodeUInt16(dataList, ref nIndex, false);
                    _currDataBufLen = Common.EncodeDecodeBase.DecodeInt32(dataList, ref nIndex, false);
                }
            }
            else if (status == PacketGetDfDataResp.ResultType.Complete)
            {
                if (dataList != null && dataList.Count > 0)
                {
                    AddDataBuf(dataList);
                }
                DecodeDataBuf();
            }
        }

        private void DecodeDataBuf()
        {
            // Decompresses the buffered package and stores its records. Nothing happens until both
            // buffered bytes and an announced uncompressed length exist. Output goes into a buffer
            // of CMemSize.MemSize2M bytes, and a result of 0 fails the task with decompressFailed.
            // Records are stored only for CBTS22, CBTS23, CBTS24 and CBTS85; for other types the
            // data is dropped. The buffer and the announced length are reset afterwards in every
            // case.
            if (_dataBufLen <= 0 || _currDataBufLen <= 0)
            {
                return;
            }
            byte[] dataTemp = NdaMemory.NewByte(CMemSize.MemSize2M);
            GCHandle hObject1 = GCHandle.Alloc(dataTemp, GCHandleType.Pinned);
            IntPtr pTemp = hObject1.AddrOfPinnedObject();
            // ToArray copies the whole list, stale bytes included, but only the first _dataBufLen
            // bytes are passed as input.
            GCHandle hObject2 = GCHandle.Alloc(_listCurrDataBuf.ToArray(), GCHandleType.Pinned);
            IntPtr pIn = hObject2.AddrOfPinnedObject();
            // nOutLen starts as the announced length; after the call it holds the length that
            // SaveDf80 reads.
            uint nOutLen = (uint)_currDataBufLen;
            if (UnCompressAndWriteFile(pIn, (uint)_dataBufLen, pTemp, ref nOutLen) == 0)
            {
                LogFile.LogErr("解压失败");
                SetDownloadFaild(ErrType.decompressFailed);
            }
            else if (DeviceType == DevType.type.CBTS22 || DeviceType == DevType.type.CBTS23 || DeviceType == DevType.type.CBTS24 || DeviceType == DevType.type.CBTS85)
            {
                SaveDf80(dataTemp, nOutLen);
            }
            hObject2.Free();
            hObject1.Free();
            NdaMemory.FreeByte(dataTemp);
            ExistSize = NdaFilee.FileSize;
            ClearDataBuf();
            _currDataBufLen = 0;
        }

        /// <summary>
        /// 处理BTS装置上数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nLen"></param>
        private void SaveDf80(byte[] data, uint nLen)
        {
            // Turns decompressed server records into NdaData29 records and saves them. The record
            // count is the byte length divided by the server record size, so a trailing partial
            // record is ignored. A record whose flag is 0xaa and whose sequence is below
            // _currSeqID is dropped; every other record is kept. The first kept record's auxiliary
            // ID decides whether the batch is saved as main or auxiliary data.
            uint uPackageSeq_Latest = 0;
            int nDfSize = Marshal.SizeOf(typeof(SvrDF80));
            int nNdaSize = Marshal.SizeOf(typeof(NdaData29));
            int nDataCount = (int)nLen / nDfSize;
            List<SvrDF80> svrDf = StructChange.BytesToStruct<SvrDF80>(data, nDataCount);
            NdaData29[] ndaData = new NdaData29[nDataCount];
            int iDataCount = 0;
            for (int i = 0; i < nDataCount; i++)
            {
                // Worked case: with _currSeqID at 500, a 0xaa record with sequence 480 is dropped,
                // while a 0xaa record with sequence 500, or any record with another flag, is kept.
                if (svrDf[i].btDataFlag != 0xaa || svrDf[i].dwTestSn >= _currSeqID)
                {
                    // The resume point follows the last kept record that has flag 0x55, flag 0
                    // with a non-zero sequence, or a non-zero auxiliary ID. _maxSeqID follows only
                    // the first two kinds, so it tracks main data.
                    if (svrDf[i].btDataFlag == 0x55 || (svrDf[i].btDataFlag == 0 && svrDf[i].dwTestSn != 0) || (svrDf[i].btAuxChlID != 0))
                    {
                        uPackageSeq_Latest = svrDf[i].dwTestSn;
                    }
                    if (svrDf[i].btDataFlag == 0x55 || (svrDf[i].btDataFlag == 0 && svrDf[i].dwTestSn != 0))
                    {
                        _maxSeqID = svrDf[i].dwTestSn;
                    }

                    ndaData[iDataCount].btFlag = svrDf[i].btDataFlag;
                    ndaData[iDataCount].btAuxChlID = svrDf[i].btAuxChlID;
                    ndaData[iDataCount].nSeq = svrDf[i].dwTestSn;
                    ndaData[iDataCount].nCycleID = svrDf[i].dwCycle;
                    ndaData[iDataCount].btStepID = svrDf[i].wStepID;
                    ndaData[iDataCount].btStepType = svrDf[i].btStepType;
                    ndaData[iDataCount].btStepChgCount = svrDf[i].btStepChgCount;
                    ndaData[iDataCount].dwTime = svrDf[i].dwTestTime;
                    ndaData[iDataCount].iVol = svrDf[i].dwVolt;
                    ndaData[iDataCount].iCur = svrDf[i].dwCurr;
                    ndaData[iDataCount].nIR = svrDf[i].wInterRes;
                    ndaData[iDataCount].iTemp = (short)svrDf[i].wTempature;
                    ndaData[iDataCount].nCCap = svrDf[i].nCCap;
                    ndaData[iDataCount].nDCCap = svrDf[i].nDCCap;
                    ndaData[iDataCount].nCEng = svrDf[i].nCEng;
                    ndaData[iDataCount].nDCEng = svrDf[i].nDCEng;
                    ndaData[iDataCount].wATimeYear = svrDf[i].wATimeYear;
                    ndaData[iDataCount].btATimeMon = svrDf[i].btATimeMon;
                    ndaData[iDataCount].btATimeDay = svrDf[i].btATimeDay;
                    ndaData[iDataCount].btATimeHour = svrDf[i].btATimeHour;
                    ndaData[iDataCount].btATimeMin = svrDf[i].btATimeMin;
                    ndaData[iDataCount].btATimeSec = svrDf[i].btATimeSec;
                    ndaData[iDataCount].btPlaceholder = 0;
                    ndaData[iDataCount].dwCurStepRange = svrDf[i].dwCurStepRange;
                    ndaData[iDataCount].dwCRC32 = 0;

                    iDataCount++;
                }
            }
            bool bRet = false;
            if (iDataCount > 0)
            {
                if (ndaData[0].btAuxChlID == 0)
                {
                    bRet = NdaFilee.SaveMainData(ndaData, iDataCount);
                }
                else
                {
                    bRet = NdaFilee.SaveAuxData(ndaData, iDataCount);
                }
            }

            // _currSeqID moves only when the save succeeded and a qualifying record was seen, so
            // after a failed save a reconnect requests from the old point.
            if (bRet && uPackageSeq_Latest != 0)
            {
                _currSeqID = uPackageSeq_Latest;
            }
        }

        private void OnDecodePacketFailed()
        {
            // Both kinds of decode failure end the task with packetDecompressFailed.
            LogFile.LogErr("数据包解包失败");
            SetDownloadFaild(ErrType.packetDecompressFailed);
        }
        #endregion
        #region Export
        /// <summary>
        /// 导出Excel和图片
        /// </summary>
        public void StartExport()
        {

            // Launches the export process with the working NDA path as source, FilePath as target
            // and the window handle, adding -unaux when auxiliary data is not wanted. If the
            // launch returns null, only a log line is written and the task keeps its state.
            // Otherwise the task enters Export, which OnTimer watches and OnExportProgress
            // advances.
            _lastActionTime = DateTime.Now;

            string strPath = Application.StartupPath + "\\BTSDAExport.exe";
            string strPara = "-export \"" + NdaPath + "\"";
            strPara += " -layer";
            strPara += " -auto";
            strPara += " \"" + FilePath + "\"";
            strPara += string.Format(" \"{0}\"", _receiveHandle);
            strPara += " -nobox";
            strPara += " -progress";
            if (!IsExportAux)
            {
                strPara += " -unaux";
            }
            LogFile.LogHit(strPara);

            if (Process.Start(strPath, strPara) == null)
            {
                LogFile.LogErr("调用BTSDA导出Excel失败");
                return;
            }
            Status = DownloadStatus.type.exporting;
            _progress = Progress.Export;
            _exportProgress = 0;
            _lastActionTime = DateTime.Now;
        }

        public void OnExportProgress(int nMsgType, int nProgress)
        {
            // Applies a progress report from the export process, but only during Export. Type 0
            // finishes the task and copies the file to RemoteDirectory. Type 1 only records the
            // percentage and the time. Type 2 counts a failure after a three-second pause, and the
            // third failure fails the task with exportExcelFailed; the Status setter then waits
            // five more seconds and deletes the file at NdaFilee.FilePath, which is still set.
            try
            {
                if (_progress == Progress.Export)
                {
                    _lastActionTime = DateTime.Now;
                    _exportProgress = nProgress;
                    if (nMsgType == 0)
                    {
                        // A success resets the failure count, so a later export starts counting
                        // from zero.
                        iFailedCount = 0;
                        _progress = Progress.finish;
                        Status = DownloadStatus.type.finish;
                        LogFile.LogHit(string.Format("{0}导出完成", FilePath));

                        if (!string.IsNullOrWhiteSpace(RemoteDirectory))
                        {
                            string strFileName = FilePath.Substring(FilePath.LastIndexOf('\\'));
                            string strNewFilePath = RemoteDirectory + strFileName;
                            try
                            {
                                if (Directory.Exists(RemoteDirectory))
                                {
                                    using (new FuncTime("远程拷贝", 10))
                                    {
                                        File.Copy(FilePath, strNewFilePath, true);
                                    }
                                }
                                else
                                {
                                    LogFile.LogErr("远程路径不存在,远程路径拷贝失败！");
                                }
                            }
                            catch (Exception e)
                            {
                                LogFile.LogErr(string.Format("远程路径拷贝失败！{0}", e.Message));
                            }
                        }
                    }
                    else if (nMsgType == 1)     //处理中
                    {

                    }
                    else if (nMsgType == 2)     //导出失败3次，导出Excel出错
                    {
                        iFailedCount++;
                        Thread.Sleep(3000);
                        LogFile.LogHit(string.Format("{0}导出第{1}次失败", FilePath, iFailedCount));
                        if (3 == iFailedCount)
                        {
                            _progress = Progress.finish;
                            Status = DownloadStatus.type.failed;
                            ErrCode = ErrType.exportExcelFailed;
                            iFailedCount = 0;
                        }
                    }
                    if (ResetStatus != null)
                    {
                        ResetStatus(this, new EventArgs());
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        #endregion
        #endregion

        #region Dispose
        private bool disposedValue;
        /// <summary>
        /// Closes both clients, the NDA file and the GUID manager. Each step checks for null first,
        /// so a second call does no further work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            DisposeClient();

            if (NdaFilee != null)
            {
                NdaFilee.CloseFile();
                NdaFilee = null;
            }

            if (!disposedValue)
            {
                disposedValue = true;
            }

            if (_guidManager != null)
            {
                _guidManager.Dispose();
                _guidManager = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void DisposeClient()
        {
            // Disconnects and releases the data client, then the info client. An exception is
            // logged, and any client not yet reached is left as it was.
            try
            {
                if (_downLoadClient != null)
                {
                    _downLoadClient.Disconnect();
                    _downLoadClient.Dispose();
                    _downLoadClient = null;
                }
                if (_client != null)
                {
                    _client.Disconnect();
                    _client.Dispose();
                    _client = null;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        #endregion
    }
}
