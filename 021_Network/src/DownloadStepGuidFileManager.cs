/*
 * Fetches the compiled condition, expression and simulation files that test steps refer to by
 * GUID. It looks first in a local ByteCode cache folder and otherwise asks the channel's server,
 * then applies the files to a Step or to a list of GuidFile entries. Either mode builds a queue of
 * DownloadItem entries for whatever the cache lacks. A DownloadGuidFileClient then requests those
 * entries one at a time, with _downloadIndex as the shared cursor that every network handler reads
 * and advances. When the queue runs out or the server stays unreachable, DownloadAllFinish checks
 * once whether the decoded conditions name more expression files, and either scans again or raises
 * DownloadFinish.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;
using System.IO;
using System.Text;
using System.Linq;

namespace Network
{
    /// <summary>
    /// Works in one of two modes, chosen by which constructor ran: step mode when _step is set, and
    /// guid-list mode when _step is null and _listGuidFile and _parentGuid are used instead; most
    /// methods branch on _step for this.
    /// </summary>
    public class DownloadStepGuidFileManager : IDisposable
    {
        /// <summary>
        /// One queued file request. Index points into _step.ListStep in step mode and into
        /// _listGuidFile in guid-list mode, and SetGuidFile and OnDownloadFinish both read it that
        /// way.
        /// </summary>
        class DownloadItem
        {
            /// <summary>
            /// Byte widths of the index, time and value fields of each simulation record. They stay
            /// zero until OnDownloadSimHead copies them from the server's header, and
            /// SaveGuidFileToDisk will not parse records while any of them is zero.
            /// </summary>
            private byte _indexLen;
            private byte _timeLen;
            private byte _valueLen;
            public DownloadItem(int index, byte[] guid, Nda.NdaFile.GuidFile.Type t)
            {
                Index = index;
                GUID = guid;
                T = t;
            }
            //要下载的GUID所在工步序号
            public int Index { get; set; }
            //要下载的GUID文件GUID
            public byte[] GUID { get; set; }
            //要下载的文件类型
            public Nda.NdaFile.GuidFile.Type T { get; set; }
            //如果是仿真文件，则记录对应的步序号
            public int StepID { get; set; }
            public byte IndexLen
            {
                get { return _indexLen; }
                set { _indexLen = value; }
            }
            public byte TimeLen
            {
                get { return _timeLen; }
                set { _timeLen = value; }
            }
            public byte ValueLen
            {
                get { return _valueLen; }
                set { _valueLen = value; }
            }
            //已收到的文件数据
            private List<byte> _data = new List<byte>();
            /// <summary>
            /// Collects every chunk received for a non-simulation item, so the whole file can be
            /// cached and decoded even when it arrives in several messages; simulation chunks are
            /// not kept here.
            /// </summary>
            public List<byte> Data
            {
                get { return _data; }
            }
        }

        private Common.Step _step;
        private IStepDownloadStepGuidFile _parentStep;
        private IStepDownloadGuidFile _parentGuid;
        private Common.Channel _chl;
        private uint _testID;
        private List<Nda.NdaFile.GuidFile> _listGuidFile;

        //保存下载过程中客户端信息，包括当前下载到的工步、条件类型
        private List<DownloadItem> _listDownloadItem = new List<DownloadItem>();
        /// <summary>
        /// Cursor into _listDownloadItem for the item being requested. Each scan resets it to 0,
        /// and only OnDownloadFinish and OnDownloadFailed advance it, so a value equal to the count
        /// means the queue is done.
        /// </summary>
        private int _downloadIndex;
        private DownloadGuidFileClient _client;
        private Client _parentClient;
        /// <summary>
        /// Counts DownloadAllFinish calls. A follow-up scan for newly found expression files starts
        /// only while this is below 2, that is from the first call, so a run makes at most two
        /// passes.
        /// </summary>
        private int _downLoadTimes = 0;
        private bool _isDownloadFinish = false;//是否已经下载完成

        public Step Step { get { return _step; } }
        public Channel Chl { get { return _chl; } }
        public Client ParentClient { get { return _parentClient; } set { _parentClient = value; } }
        public bool IsDownloadFinish { get { return _isDownloadFinish; } set { _isDownloadFinish = value; } }

        /// <summary>
        /// Raised when a run ends without starting another pass, whether it completed or gave up;
        /// in guid-list mode it follows _parentGuid.DownloadGuidFinish.
        /// </summary>
        public event EventHandler DownloadFinish;

        /// <summary>
        /// Step-mode constructor. With a non-null parent the scan starts at once, so when nothing
        /// needs fetching the run can complete before the constructor returns.
        /// </summary>
        public DownloadStepGuidFileManager(Common.Step step, Channel chl, IStepDownloadStepGuidFile parent, uint nTestID)
        {
            _step = step;
            _chl = chl;
            _parentStep = parent;
            _testID = nTestID;
            if (parent != null)
            {
                RunDownLoadStepCnd();
            }
        }

        /// <summary>
        /// Looks up one condition's file in the cache. On a hit, the bytes, type and GUID are
        /// appended to the three parallel lists at the same position, so the caller can apply them
        /// after scanning the step. On a miss, a DownloadItem for step nStepIndex is queued; a file
        /// that exists but is empty counts as a miss.
        /// </summary>
        private void AddDownloadGuidItem(ConditionStep cnd, List<byte[]> listData, List<Nda.NdaFile.GuidFile.Type> listType,List<byte[]> listGuid, int nStepIndex, Nda.NdaFile.GuidFile.Type t)
        {
            string strNdaPath = GetTempFilePath(cnd.GUID.ToByteArray(), t);
            byte[] buf = LoadGuidFile(strNdaPath);
            if (buf != null && buf.Count() > 0)
            {
                listData.Add(buf);
                listType.Add(t);
                listGuid.Add(cnd.GUID.ToByteArray());
            }
            else
            {
                DownloadItem item = new DownloadItem(nStepIndex, cnd.GUID.ToByteArray(), t);
                _listDownloadItem.Add(item);
            }
        }

        /// <summary>
        /// 下载工步GUID文件
        /// </summary>
        public void RunDownLoadStepCnd()
        {
            try
            {
                // ifgoto conditions are only placeholders for a .cnd file, and the conditions
                // decoded from that file are appended to ListCondition, so the placeholders are
                // gathered here to be removed.
                List<ConditionStep> listDel = new List<ConditionStep>();
                int index = 0;//记录工步序号
                // Set when any cached file was applied to a step. DownloadAllFinish then runs,
                // because the decoded conditions may name expression files that have not been
                // fetched.
                bool isFinish = false;//是否需要解码再下载一次
                // Cleared so that a second pass from DownloadAllFinish rebuilds the queue from the
                // step as it now stands.
                _listDownloadItem.Clear();
                _downloadIndex = 0;
                //寻找每个工步需要下载的文件
                foreach (StepItem stepItem in _step.ListStep)
                {
                    List<byte[]> listGuidData = new List<byte[]>();
                    List<byte[]> listGuid = new List<byte[]>();
                    List<Nda.NdaFile.GuidFile.Type> listType = new List<Nda.NdaFile.GuidFile.Type>();
                    listDel.Clear();
                    //遍历条件
                    foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
                    {
                        if (cnd.ConditionType == ConditionStep.type.ifgoto)
                        {
                            AddDownloadGuidItem(cnd, listGuidData, listType, listGuid, index, Nda.NdaFile.GuidFile.Type.ConditionGuid);
                            listDel.Add(cnd);
                        }
                        else if (cnd.ConditionType == ConditionStep.type.Expression || (cnd.ConditionType == ConditionStep.type.GlobleSet && cnd.GlobleType == ConditionStep.SetType.ExpressionEvaluation))
                        {
                            // Expression conditions and expression-evaluation global sets keep
                            // their formula in a .step file keyed by the condition's own GUID.
                            // They stay in ListCondition and SetStepGuidFile fills them in.
                            AddDownloadGuidItem(cnd, listGuidData, listType, listGuid, index, Nda.NdaFile.GuidFile.Type.StepGuid);
                        }
                    }
                    //遍历限制条件里的计算GUID
                    if (stepItem.Limit.LimitExpression1 != null && stepItem.Limit.LimitExpression1.GUID != Guid.Empty)
                    {
                        // A limit expression is fetched only when it has a real GUID; Guid.Empty
                        // means it has no file.
                        AddDownloadGuidItem(stepItem.Limit.LimitExpression1, listGuidData, listType, listGuid, index, Nda.NdaFile.GuidFile.Type.StepGuid);
                    }
                    if (stepItem.Limit.LimitExpression2 != null && stepItem.Limit.LimitExpression2.GUID != Guid.Empty)
                    {
                        AddDownloadGuidItem(stepItem.Limit.LimitExpression2, listGuidData, listType, listGuid, index, Nda.NdaFile.GuidFile.Type.StepGuid);
                    }

                    //寻找安全条件的GUID
                    foreach (ConditionStep cnd in stepItem.Atl.Safe.ListN2Group)
                    {
                        // Every safe-group entry is looked up as a .step file, with no check of
                        // its condition type.
                        AddDownloadGuidItem(cnd, listGuidData, listType, listGuid, index, Nda.NdaFile.GuidFile.Type.StepGuid);
                    }

                    //删除GUID文件
                    foreach (ConditionStep cnd in listDel)
                    {
                        // Removal waits until the enumeration of ListCondition has finished,
                        // because changing a List while enumerating it throws.
                        stepItem.Limit.ListCondition.Remove(cnd);
                    }

                    //仿真文件下载
                    if (stepItem.StepTypee == StepType.type.sim)
                    {
                        if (stepItem.Limit.simStep != null)
                        {
                            // A cached simulation file is read straight into simStep. If it is
                            // missing or unreadable, the step is queued with its StepID, which the
                            // server request needs.
                            string strNdaPath = GetTempFilePath(stepItem.Limit.simStep.GUID.ToByteArray(), Nda.NdaFile.GuidFile.Type.Simulation);
                            if (!LoadTempSimFile(stepItem.Limit.simStep, strNdaPath))
                            {
                                DownloadItem item = new DownloadItem(index, stepItem.Limit.simStep.GUID.ToByteArray(), Nda.NdaFile.GuidFile.Type.Simulation);
                                item.StepID = stepItem.StepID;
                                _listDownloadItem.Add(item);
                            }
                        }
                        else
                        {
                            LogFile.LogErr("stepItem.Limit.simStep = null");
                        }
                    }

                    //将缓存数据设置到step中
                    for (int i = 0; i < listGuidData.Count; i++)
                    {
                        // Cached data is applied only after the whole step was scanned and the
                        // placeholders removed. ConditionGuid data adds conditions, while StepGuid
                        // data is matched by GUID against conditions already present. A condition
                        // that appears only inside a .cnd file therefore never had its .step file
                        // looked up in this pass.
                        isFinish = true;
                        SetStepGuidFile(listGuidData[i], listGuidData[i].Count(), stepItem, listType[i], listGuid[i]);
                    }

                    // index advances once per StepItem, so a queued item's Index equals its step's
                    // position in ListStep, which OnDownloadFinish relies on.
                    index++;
                }

                // With nothing queued and nothing applied from cache, the run ends here. It skips
                // the decode signal, display refresh and cache cleanup that DownloadAllFinish
                // performs.
                if (_listDownloadItem.Count > 0)
                {
                    //初始下载客户端
                    InitDownloadClient();
                }
                else
                {
                    if (isFinish)
                    {
                        DownloadAllFinish();
                    }
                    else
                    {
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunDownLoadStepCnd:{0}", ex.ToString()));
                // An exception during the scan is logged and handed to DownloadAllFinish, which
                // may start the second pass or end the run.
                DownloadAllFinish();
            }
        }

        /// <summary>
        /// 下载单项guid文件
        /// 服务器存储工步数据列表
        /// List<Nda.NdaFile.GuidFile> listGuidFile
        /// 步骤运行过程中临时保存的工步数据
        /// </summary>
        public DownloadStepGuidFileManager(List<Nda.NdaFile.GuidFile> listGuidFile, IStepDownloadGuidFile parent, Channel chl, uint nTestID)
        {
            // Guid-list mode starts downloading at once. The listGuidFile entries are filled in
            // place (Data, SimFilePath, SimParam), and the list can grow with expression files
            // found later. If everything is cached, the parent's DownloadGuidFinish is called
            // before the constructor returns.
            _parentGuid = parent;
            _chl = chl;
            _testID = nTestID;
            _listGuidFile = listGuidFile;
            _chl = chl;
            RunDownLoadGuid(listGuidFile);
        }

        /// <summary>
        /// Returns the whole cached file, or null when it does not exist or cannot be read. Callers
        /// treat null and an empty array alike as a cache miss.
        /// </summary>
        private byte[] LoadGuidFile(string strPath)
        {
            FileStream fileStream = null;
            try
            {
                if (!File.Exists(strPath))
                {
                    return null;
                }
                fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                BinaryReader r = new BinaryReader(fileStream);
                int length = (int)fileStream.Length;
                return r.ReadBytes(length);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadGuidFile:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        private bool LoadTempSimFile(SimStepParam simParam, string strPath)
        {
            StreamReader sr = null;
            try
            {
                if (simParam == null)
                {
                    return false;
                }
                if (!File.Exists(strPath))
                {
                    return false;
                }
                sr = new StreamReader(strPath, Encoding.UTF8);
                string s = sr.ReadLine();
                if (s == null)
                {
                    LogFile.LogErr(string.Format("{0} Time Unit is null", strPath));
                    return false;
                }
                simParam.SetTimeUnit(int.Parse(s));
                s = sr.ReadLine();
                if (s == null)
                {
                    LogFile.LogErr(string.Format("{0} Value Unit is null", strPath));
                    return false;
                }
                simParam.SetValueUnit(int.Parse(s));
                s = sr.ReadLine();
                if (s == null)
                {
                    LogFile.LogErr(string.Format("{0} Index Lenth is null", strPath));
                    return false;
                }
                simParam.IndexLenth = int.Parse(s);
                s = sr.ReadLine();
                if (s == null)
                {
                    LogFile.LogErr(string.Format("{0} Time Lenth is null", strPath));
                    return false;
                }
                simParam.TimeLenth = int.Parse(s);
                s = sr.ReadLine();
                if (s == null)
                {
                    LogFile.LogErr(string.Format("{0} Value Lenth is null", strPath));
                    return false;
                }
                simParam.ValueLenth = int.Parse(s);
                s = sr.ReadLine();
                if (s == null)
                {
                    LogFile.LogErr(string.Format("{0} Sim File Path is null", strPath));
                    return false;
                }
                //这里需要转PC的格式就是GBK
                if (_chl.DevType >= DevType.CT2000)
                {
                    // For device types CT2000 and later, the path text is passed through
                    // StrChg.EncodingChange between GBK and UTF-8; older devices keep it exactly
                    // as read.
                    simParam.OldSimPath = StrChg.EncodingChange(s, "GBK", "UTF-8");
                }
                else
                {
                    simParam.OldSimPath = s;
                }
                s = sr.ReadLine();
                // EndRow is the 1-based number of the last line: index starts at 7 and counts each
                // data row. Three rows give EndRow 10, while a file with no rows gives EndRow 7,
                // which is below StartRow.
                simParam.StartRow = 8;
                int index = 7;
                while ((s = sr.ReadLine()) != null)
                {
                    index++;
                }
                simParam.EndRow = index;

                // From here on, simParam reads its data from the cache file rather than from its
                // original path.
                simParam.ResourceTypee = SimStepParam.ResourceType.GUID;
                simParam.SimPath = strPath;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadTempSimFile:{0}", ex.ToString()));
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return true;
        }
        /// <summary>
        /// 开始下载参数包
        /// </summary>
        /// <param name="listGuidFile"></param>
        private void RunDownLoadGuid(List<Nda.NdaFile.GuidFile> listGuidFile)
        {
            // Entries that already hold Data are skipped, so the second pass from
            // DownloadAllFinish only fetches the newly added expression files. Simulation entries
            // are checked against the cache on every pass. Each queued item stores its position i
            // in listGuidFile as Index.
            try
            {
                _listDownloadItem.Clear();
                _downloadIndex = 0;
                //寻找要下载的GUID文件，将缓存中已存在的添加到listGuidFile中去
                byte[] buf = null;
                for (int i = 0; i < listGuidFile.Count; i++)
                {
                    Nda.NdaFile.GuidFile gFile = listGuidFile[i];
                    if (gFile.T != Nda.NdaFile.GuidFile.Type.Simulation)
                    {
                        if (gFile.Data == null || gFile.Data.Count <= 0)
                        {
                            //从前一次保存的文件中解析数据
                            string strPath = GetTempFilePath(gFile.GUID.ToByteArray(), gFile.T);
                            buf = LoadGuidFile(strPath);
                            if (buf != null && buf.Count() > 0)
                            {
                                gFile.Data = new List<byte>();
                                gFile.Data.AddRange(buf);
                            }
                            else
                            {
                                //缓存中不存在，加入到下载列表中
                                DownloadItem item = new DownloadItem(i, gFile.GUID.ToByteArray(), gFile.T);
                                _listDownloadItem.Add(item);
                            }
                        }
                    }
                    else
                    {
                        string strPath = GetTempFilePath(gFile.GUID.ToByteArray(), Nda.NdaFile.GuidFile.Type.Simulation);

                        if (File.Exists(strPath))
                        {
                            //缓存中存在，则读取缓存
                            gFile.SimFilePath = strPath;//设置每个文件缓存路径
                            LoadTempSimFile(gFile.SimParam, strPath);
                        }
                        else
                        {
                            //缓存中不存在，加入到下载列表中
                            DownloadItem item = new DownloadItem(i, gFile.GUID.ToByteArray(), Nda.NdaFile.GuidFile.Type.Simulation);
                            item.StepID = gFile.StepID;
                            _listDownloadItem.Add(item);
                        }
                    }
                }

                if (_listDownloadItem.Count > 0)
                {
                    InitDownloadClient();
                }
                else
                {
                    // Having nothing to fetch still goes through DownloadAllFinish, which decides
                    // whether another pass is needed.
                    DownloadAllFinish();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunDownLoadGuid:{0}", ex.ToString()));
                DownloadAllFinish();
            }
        }

        /// <summary>
        /// Only the network client is released; the cache files, the step and the file list are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                LogFile.LogDebug("DownloadStepGuidFileManager.Dispose");
                if (_client != null)
                {
                    _client.Dispose();
                    _client = null;
                }
            }
        }

        /// <summary>
        /// Creates the client for the channel's server. No request is sent here; the first one goes
        /// out from StartDownloadSingleStep when the client reports svrOnline.
        /// </summary>
        private void InitDownloadClient()
        {
            _client = new DownloadGuidFileClient(_chl.SvrIP, this, 265);
            _client.OnLineMsg += _client_OnLineMsg;
        }

        /// <summary>
        /// Dispatches the client's events. svrOnline, including after a reconnect, sends the
        /// request for the current item. msg4 brings a simulation header and msg1 brings data
        /// chunks, while msg2 and msg3 end the current item with success or failure. Exceptions
        /// from any handler are logged and swallowed, and the cursor stays where it was.
        /// </summary>
        void _client_OnLineMsg(NetEvent e)
        {
            try
            {
                switch (e.MsgType)
                {
                    case NetEvent.type.svrOffline:
                        OnSvrOffline(e);
                        break;
                    case NetEvent.type.svrOnline:
                        StartDownloadSingleStep();
                        break;
                    case NetEvent.type.msg1:
                        OnGuidData(e);
                        break;
                    case NetEvent.type.msg2:
                        OnDownloadFinish(e);
                        break;
                    case NetEvent.type.msg3:
                        OnDownloadFailed(e);
                        break;
                    case NetEvent.type.msg4:
                        OnDownloadSimHead(e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("_client_OnLineMsg:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Logs which item was in flight. Once the client's ConnectCount reaches 5, the download is
        /// abandoned and DownloadAllFinish runs with whatever has been applied so far; the e.Client
        /// == _client check ignores events from a client that is no longer current.
        /// </summary>
        private void OnSvrOffline(NetEvent e)
        {
            if (_downloadIndex < _listDownloadItem.Count)
            {
                LogFile.LogErr(string.Format("下载连接断开，当前下载工步序号:{0},GUID:{1},类型:{2}", _listDownloadItem[_downloadIndex].Index,
                    StrChg.BufToStr16(_listDownloadItem[_downloadIndex].GUID,false), _listDownloadItem[_downloadIndex].T));
            }
            if (e.Client.ConnectCount >= 5 && e.Client == _client)
            {
                LogFile.LogErr("连续5次连接服务器失败，下载失败");
                _client.Dispose();
                _client = null;
                DownloadAllFinish();
            }

        }

        /// <summary>
        /// Requests the item at _downloadIndex. When the cursor has passed the end, it instead
        /// disposes the client and ends the pass.
        /// </summary>
        private void StartDownloadSingleStep()
        {
            if (_downloadIndex >= _listDownloadItem.Count)
            {
                LogFile.LogHit("GUID文件下载完成");
                _client.Dispose();
                _client = null;
                DownloadAllFinish();
            }
            else
            {
                LogFile.LogHit(string.Format("开始下载工步序号:{0},GUID:{1},类型:{2}", _listDownloadItem[_downloadIndex].Index,
                    StrChg.BufToStr16(_listDownloadItem[_downloadIndex].GUID,false), _listDownloadItem[_downloadIndex].T));
                if (_listDownloadItem[_downloadIndex].T == Nda.NdaFile.GuidFile.Type.Simulation)
                {
                    // Simulation requests carry the channel's identity, the test id and only the
                    // low byte of the item's StepID; other items are requested by GUID alone.
                    _client.SendGetSimFileInfo(_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID, _testID,(byte)_listDownloadItem[_downloadIndex].StepID, _listDownloadItem[_downloadIndex].GUID);
                }
                else
                {
                    _client.SendGetZwjFileInfo(_listDownloadItem[_downloadIndex].GUID);
                }


                SetParentHeartBeat();
            }
        }

        /// <summary>
        /// Msg1 carries the chunk buffer and Msg2 the number of valid bytes in it, and only those
        /// first nLen bytes are used. Chunks that arrive after the queue is done are dropped.
        /// </summary>
        private void OnGuidData(NetEvent e)
        {
            //更新Guid文件信息
            uint nLen = (uint)e.Msg2;
            List<byte> listBuf = new List<byte>();
            listBuf.AddRange((byte[])e.Msg1);
            LogFile.LogDebug(string.Format("收到数据，长度:{0}", nLen));
            if (_downloadIndex >= _listDownloadItem.Count)
            {
                LogFile.LogErr(string.Format("收到数据，但是当前数据已全部下载完成"));
                return;
            }
            SetGuidFile(listBuf, nLen);
            SetParentHeartBeat();
        }

        /// <summary>
        /// A non-simulation chunk is appended to the item's Data, and in guid-list mode also to the
        /// matching GuidFile's Data. The cache file is then rewritten with everything received so
        /// far. A simulation chunk is not buffered but converted and appended to the cache text
        /// file at once.
        /// </summary>
        private void SetGuidFile(List<byte> listBuf, uint nLen)
        {
            if (_listDownloadItem[_downloadIndex].T != Nda.NdaFile.GuidFile.Type.Simulation)
            {
                // The whole item is collected, because a record may be split across messages. A
                // step is set from it in OnDownloadFinish.
                _listDownloadItem[_downloadIndex].Data.AddRange(listBuf.GetRange(0, (int)nLen));
                if (_step == null)
                {
                    //将guid存储到guidFile中
                    if (_listGuidFile[_listDownloadItem[_downloadIndex].Index].Data == null)
                    {
                        _listGuidFile[_listDownloadItem[_downloadIndex].Index].Data = new List<byte>();
                    }
                    _listGuidFile[_listDownloadItem[_downloadIndex].Index].Data.AddRange(listBuf.GetRange(0, (int)nLen));
                }
                //将数据存放到硬盘中，下次可以不用再挨个下载GUID了
                SaveGuidFileToDisk(_listDownloadItem[_downloadIndex].GUID, _listDownloadItem[_downloadIndex].T, _listDownloadItem[_downloadIndex].Data.ToArray());
            }
            else
            {
                //将数据存放到硬盘中，下次可以不用再挨个下载GUID了
                SaveGuidFileToDisk(_listDownloadItem[_downloadIndex].GUID, _listDownloadItem[_downloadIndex].T, listBuf.GetRange(0, (int)nLen).ToArray());
            }
        }

        /// <summary>
        /// Adapter that wraps a cached byte array, as used by RunDownLoadStepCnd.
        /// </summary>
        private void SetStepGuidFile(byte[] buf, int nLen, StepItem stepItem, Nda.NdaFile.GuidFile.Type t, byte[] guid)
        {
            List<byte> listBuf = new List<byte>();
            listBuf.AddRange(buf);
            SetStepGuidFile(listBuf, (uint)nLen, stepItem, t, guid);
        }

        /// <summary>
        /// Applies one file to stepItem. A .cnd file holds a run of condition records, each decoded
        /// and added to the step. A .step file holds a formula, decoded into every condition, limit
        /// expression and safe-group entry whose GUID equals guid.
        /// </summary>
        private void SetStepGuidFile(List<byte> listBuf, uint nLen, StepItem stepItem, Nda.NdaFile.GuidFile.Type t, byte[] guid)
        {
            //设置条件文件
            if (t == Nda.NdaFile.GuidFile.Type.ConditionGuid)
            {
                // The record count assumes 33 bytes per record, so 99 bytes give 3 records; the
                // decoders advance nIndex themselves.
                int nCount = (int)nLen / 33;
                int nIndex = 0;
                for (int i = 0; i < nCount; i++)
                {
                    //Value, Aux, Can 
                    //这部分是区别值的, 分批通道量程转换
                    float limitCurrRange = _chl.ChgCurrRange;
                    if (!string.IsNullOrWhiteSpace(stepItem.Prt.CurrRange))
                    {
                        limitCurrRange = float.Parse(stepItem.Prt.CurrRange);
                    }

                    double curScale = Unit.GetCurrScale(limitCurrRange, _chl.DevType);//当前单位
                    // The type byte is peeked through a copy of the offset, so nIndex still points
                    // at the record start for the decoder that reads the full record.
                    int nSrc = nIndex;
                    byte type = EncodeDecodeBase.DecodeByte(listBuf, ref nSrc);
                    if (type == (byte)ConditionStep.type.Dbc)
                    {
                        //DBC条件
                        DBCcndStep cnd = stepItem.DecodeDBCCondition(listBuf, curScale, ref nIndex);
                        stepItem.Limit.ListDBC.Add(cnd);
                    }
                    else if (type == (byte)ConditionStep.type.SmbusRead)
                     {
                         //SMBus条件
                         SmbusCnd smbusCnd = stepItem.DecodeSmbusCnd(listBuf, curScale, ref nIndex);
                         stepItem.Limit.ListSmbusCnd.Add(smbusCnd);
                    }
                     else
                    {
                        ConditionStep cnd = stepItem.DecodeCondition(listBuf, curScale, ref nIndex);
                        if (cnd.ConditionType == ConditionStep.type.Expression)
                        {
                            // Expression conditions with either of these two JumpLine values go to
                            // the safe N2 group instead of ListCondition.
                            if ((int)cnd.JumpLine == 65525 || (int)cnd.JumpLine == 65524)
                            {
                                stepItem.Atl.Safe.ListN2Group.Add(cnd);
                                continue;
                            }
                        }
                        stepItem.Limit.ListCondition.Add(cnd);
                    }
                }
            }
            else if (t == Nda.NdaFile.GuidFile.Type.StepGuid)
            {
                //设置计算文件
                foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
                {
                    // Every match is decoded, so one .step file can fill several conditions that
                    // share a GUID.
                    if (ValueValidate.ArrayEquals(cnd.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(cnd, listBuf);
                    }
                }
                if (stepItem.Limit.LimitExpression1 != null)
                {
                    if (ValueValidate.ArrayEquals(stepItem.Limit.LimitExpression1.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(stepItem.Limit.LimitExpression1, listBuf);
                    }
                }
                if (stepItem.Limit.LimitExpression2 != null)
                {
                    if (ValueValidate.ArrayEquals(stepItem.Limit.LimitExpression2.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(stepItem.Limit.LimitExpression2, listBuf);
                    }
                }
                foreach (ConditionStep cnd in stepItem.Atl.Safe.ListN2Group)
                {
                    if (ValueValidate.ArrayEquals(cnd.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(cnd, listBuf);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the cache path ByteCode\&lt;hex of the GUID bytes&gt;&lt;extension&gt; under the
        /// executable's folder, creating the folder if needed. The extension (.cnd, .step or .txt)
        /// keeps files of different types with the same GUID apart; any other type is logged and
        /// gets no extension.
        /// </summary>
        private string GetTempFilePath(byte[] guid, Nda.NdaFile.GuidFile.Type t)
        {
            string strFolder = BTS.ExePath() + "\\ByteCode";
            DirectoryInfo info = new DirectoryInfo(strFolder);
            info.Create();
            string strPath = strFolder + "\\" + StrChg.BufToStr16(guid, false);
            if (t == Nda.NdaFile.GuidFile.Type.ConditionGuid)
            {
                strPath += ".cnd";
            }
            else if (t == Nda.NdaFile.GuidFile.Type.StepGuid)
            {
                strPath += ".step";
            }
            else if (t == Nda.NdaFile.GuidFile.Type.Simulation)
            {
                strPath += ".txt";
            }
            else
            {
                LogFile.LogErr(string.Format("暂不支持的文件类型:{0}", t));
            }
            return strPath;
        }

        /// <summary>
        /// Non-simulation data replaces the cache file with the given bytes. Simulation data is
        /// appended as text to the file that OnDownloadSimHead created, and it is dropped when any
        /// field width is still zero or that file cannot be opened.
        /// </summary>
        private void SaveGuidFileToDisk(byte[] guid, Nda.NdaFile.GuidFile.Type t, byte[] data)
        {
            string strPath = GetTempFilePath(guid, t);
            FileStream fileStream = null;
            try
            {
                if (t == Nda.NdaFile.GuidFile.Type.Simulation)
                {
                    if (_listDownloadItem[_downloadIndex].IndexLen == 0 || _listDownloadItem[_downloadIndex].TimeLen == 0 || _listDownloadItem[_downloadIndex].ValueLen == 0)
                    {
                        LogFile.LogErr(string.Format("indexLen:{0}, Time Len:{1}, Value Len:{2}", _listDownloadItem[_downloadIndex].IndexLen,
                            _listDownloadItem[_downloadIndex].TimeLen,_listDownloadItem[_downloadIndex].ValueLen));
                        return;
                    }
                    fileStream = new FileStream(strPath, FileMode.Open, FileAccess.ReadWrite);
                    fileStream.Seek(0, SeekOrigin.End);
                    StreamWriter sw = new StreamWriter(fileStream);
                    int index = 0;
                    List<byte> listBuf = new List<byte>();
                    listBuf.AddRange(data);
                    // Each record is IndexLen + TimeLen + ValueLen bytes long. With widths 4, 4, 4
                    // and a 24-byte chunk, records start at 0 and 12, and at 24 the check 24 + 12
                    // > 24 ends the loop; bytes after the last whole record of a chunk are not
                    // written.
                    while (index <= data.Length)
                    {
                        if (index + _listDownloadItem[_downloadIndex].IndexLen + _listDownloadItem[_downloadIndex].TimeLen + _listDownloadItem[_downloadIndex].ValueLen > data.Length)
                            break;
                        // The index field is decoded only to step past it; its value is not
                        // written.
                        BufToInt64(EncodeDecodeBase.DecodeBuf(listBuf, ref index, _listDownloadItem[_downloadIndex].IndexLen));
                        long nTime = BufToInt64(EncodeDecodeBase.DecodeBuf(listBuf, ref index, _listDownloadItem[_downloadIndex].TimeLen));
                        // For CT2000 and later device types the value is read as a float, which
                        // only a 4-byte width yields; otherwise it is read as an integer.
                        if (Chl.DevType >= DevType.CT2000)
                        {
                            float nValue = BufToFloat(EncodeDecodeBase.DecodeBuf(listBuf, ref index, _listDownloadItem[_downloadIndex].ValueLen));
                            sw.WriteLine(string.Format("{0} {1}", nTime, nValue));
                        }
                        else
                        {
                            long nValue = BufToInt64(EncodeDecodeBase.DecodeBuf(listBuf, ref index, _listDownloadItem[_downloadIndex].ValueLen));
                            sw.WriteLine(string.Format("{0} {1}", nTime, nValue));
                        }
                    }
                    sw.Flush();
                    sw.Close();
                }
                else
                {
                    fileStream = new FileStream(strPath, FileMode.Create, FileAccess.ReadWrite);
                    BinaryWriter w = new BinaryWriter(fileStream);
                    w.Write(data);
                }
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SaveGuidFileToDisk:{0}", ex.ToString()));
                return;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// Only a 4-byte buffer is decoded; any other length gives 0.
        /// </summary>
        private float BufToFloat(byte[] buf)
        {
            if (buf.Count() == 4)
            {
                int nIndex = 0;
                return EncodeDecodeBase.DecodeFloat(buf, ref nIndex, false);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads a little-endian signed integer of 1, 2, 4 or 8 bytes, sign-extending the shorter
        /// ones. {0xFF} gives -1, {0xFF, 0xFF} gives (Int16)0xFFFF = -1, and {0x01, 0x00} gives 1;
        /// any other length gives 0.
        /// </summary>
        private Int64 BufToInt64(byte[] buf)
        {
            if (buf.Count() == 1)
            {
                return (SByte)buf[0];
            }
            else if (buf.Count() == 2)
            {
                return (Int16)(0 | buf[0] | (Int16)buf[1] << 8);
            }
            else if (buf.Count() == 4)
            {
                return (Int32)(0 | buf[0] | buf[1] << 8 | buf[2] << 16 | buf[3] << 24);
            }
            else if (buf.Count() == 8)
            {
                return (Int64)(0 | buf[0] | (Int64)buf[1] << 8 | (Int64)buf[2] << 16 | (Int64)buf[3] << 24 | (Int64)buf[4] << 32 | (Int64)buf[5] << 40
                    | (Int64)buf[6] << 48 | (Int64)buf[7] << 56);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Completes the current item. A simulation item's cache file is parsed into the step's
        /// simStep in step mode, or into the GuidFile's SimParam, with SimFilePath set, in
        /// guid-list mode. Other items are decoded into the step only in step mode, because in
        /// guid-list mode SetGuidFile has already filled GuidFile.Data. The cursor then advances
        /// and the next request goes out on the same connection.
        /// </summary>
        private void OnDownloadFinish(NetEvent e)
        {
            if (_listDownloadItem[_downloadIndex].T == Nda.NdaFile.GuidFile.Type.Simulation)
            {
                string strPath = GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, Nda.NdaFile.GuidFile.Type.Simulation);
                if (_step != null)
                {
                    StepItem stepItem = _step.ListStep[_listDownloadItem[_downloadIndex].Index];
                    LoadTempSimFile(stepItem.Limit.simStep, strPath);
                }
                else
                {
                    _listGuidFile[_listDownloadItem[_downloadIndex].Index].SimFilePath = strPath;
                    SimStepParam simParam = _listGuidFile[_listDownloadItem[_downloadIndex].Index].SimParam;
                    LoadTempSimFile(simParam, strPath);
                }
            }
            else if (_step != null)
            {
                //设置条件到工步中
                DownloadItem item = _listDownloadItem[_downloadIndex];
                SetStepGuidFile(item.Data, (uint)item.Data.Count, _step.ListStep[item.Index], item.T, item.GUID);
            }
            _downloadIndex++;
            SetParentHeartBeat();
            StartDownloadSingleStep();
        }

        /// <summary>
        /// A failed item is skipped: the cursor moves on, nothing is applied to the step or file
        /// list for it, and the next request is sent.
        /// </summary>
        private void OnDownloadFailed(NetEvent e)
        {
            _downloadIndex++;
            SetParentHeartBeat();
            StartDownloadSingleStep();
        }

        /// <summary>
        /// Stores the record field widths on the current item and creates or truncates its cache
        /// text file with the header lines LoadTempSimFile expects; SaveGuidFileToDisk then appends
        /// the item's data to it. A path of one character or less is written as an empty line, so
        /// the line positions stay fixed.
        /// </summary>
        private void OnDownloadSimHead(NetEvent e)
        {
            MISC.PacketGetSimInfoResp resp = e.Msg1 as MISC.PacketGetSimInfoResp;
            if (resp == null)
            {
                LogFile.LogErr("resp = null");
                return;
            }
            LogFile.LogDebug(string.Format("收到Sim头信息，index len:{0},time len:{1}time unit:{2}, value len:{3}, value unit:{4}, simPath:{5}", resp.IndexLen, resp.TimeLen,
                resp.TimeUnit, resp.ValueLen, resp.ValueUnit,StrChg.ByteToStr(resp.ListSimPath.ToArray(),true)));
            if (_downloadIndex >= _listDownloadItem.Count)
            {
                LogFile.LogErr(string.Format("收到数据，但是当前数据已全部下载完成"));
                return;
            }
            _listDownloadItem[_downloadIndex].IndexLen = resp.IndexLen;
            _listDownloadItem[_downloadIndex].TimeLen = resp.TimeLen;
            _listDownloadItem[_downloadIndex].ValueLen = resp.ValueLen;


            string strPath = GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, Nda.NdaFile.GuidFile.Type.Simulation);
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(strPath, FileMode.Create, FileAccess.ReadWrite);
                StreamWriter sw = new StreamWriter(fileStream);
                sw.WriteLine((int)resp.TimeUnit);
                sw.WriteLine((int)resp.ValueUnit);
                sw.WriteLine((int)resp.IndexLen);
                sw.WriteLine((int)resp.TimeLen);
                sw.WriteLine((int)resp.ValueLen);
                string strSimPath = StrChg.ByteToStr(resp.ListSimPath.ToArray(),true);
                if (strSimPath.Length > 1)
                {
                    sw.WriteLine(strSimPath);
                }
                else
                {
                    sw.WriteLine("");
                }
                sw.WriteLine("First line: TimeUnit ,Second line: ValueUnit ,Third line: IndexLength ,Fourth line: TimeLength ,Fifth line: ValueLength ,Sixth line: SimFilePath ");
                sw.Flush();//注意：关闭前flush或close
                sw.Close();
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("OnDownloadSimHead:{0}", ex.ToString()));
                return;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// Only guid-list mode notifies its parent, on each request, data chunk and finished or
        /// failed item.
        /// </summary>
        private void SetParentHeartBeat()
        {
            if (_step == null)
            {
                _parentGuid.DownloadHeartBeat();
            }
        }

        /// <summary>
        /// 下载GUID文件全部完成触发
        /// </summary>
        private void DownloadAllFinish()
        {
            // Ends a pass. On the first call only, the decoded data is checked for expression
            // conditions that still need a formula file. If any are found the scan runs again;
            // otherwise the run ends and DownloadFinish is raised. After every pass, cache files
            // last accessed more than 7 days ago are deleted.
            try
            {
                _downLoadTimes++;
                //是否需要再解析一次
                bool isFinish = false;
                if (_step != null)
                {
                    //判断是否需要执行第二次解码过程
                    //寻找表达式变量，表达式类型，外部变量
                    if (_downLoadTimes < 2)
                    {
                        //如果判断目标机工步包列表中有某个工步以表达式变量作为条件后者用BUS条件作为条件,
                        //就需要再连接一次服务器解析最近下载的GUID对应的文件
                        foreach (StepItem step in _step.ListStep)
                        {
                            foreach (ConditionStep cnd in step.Limit.ListCondition)
                            {
                                // An expression condition with a blank ExpressionName is taken to
                                // still lack its decoded .step file, and that triggers the second
                                // scan.
                                if ((cnd.ConditionType == ConditionStep.type.Expression && string.IsNullOrWhiteSpace(cnd.ExpressionName)) ||
                                    (cnd.ConditionType == ConditionStep.type.GlobleSet && cnd.GlobleType == ConditionStep.SetType.ExpressionEvaluation && string.IsNullOrWhiteSpace(cnd.ExpressionName)))
                                {
                                    isFinish = true;
                                    break;
                                }
                            }
                            foreach (ConditionStep cnd in step.Atl.Safe.ListN2Group)
                            {
                                if (cnd.ConditionType == ConditionStep.type.Expression && string.IsNullOrWhiteSpace(cnd.ExpressionName))
                                {
                                    isFinish = true;
                                    break;
                                }
                            }
                            if (isFinish)
                            {
                                break;
                            }
                        }
                    }

                    if (isFinish)
                    {
                        RunDownLoadStepCnd();
                    }
                    else
                    {
                        //没有变量
                        _step.SetDecodeCndSignal();//发送解码信号
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                    }
                    if (_parentStep != null)
                    {
                        // The display is refreshed after every step-mode pass, including one that
                        // has just started another scan.
                        _parentStep.RefreshDisplayStep(_step);
                    }
                }
                else
                {
                    //下载完毕
                    if (_downLoadTimes < 2)
                    {
                        // Guid-list mode decodes the .cnd bytes into temporary conditions only to
                        // collect the GUIDs of expression and expression-evaluation conditions,
                        // and each one becomes a new StepGuid entry.
                        List<Nda.NdaFile.GuidFile> listNewFile = new List<Nda.NdaFile.GuidFile>();
                        foreach (Nda.NdaFile.GuidFile f in _listGuidFile)
                        {
                            if (f.T == Nda.NdaFile.GuidFile.Type.ConditionGuid && f.Data != null)
                            {
                                //解析数据，寻找cnd类型的条件
                                int count = f.Data.Count / 33;
                                int index = 0;
                                for (int i = 0; i < count; i++)
                                {
                                    ConditionStep cnd = new ConditionStep();
                                    cnd.DecodeCondition(f.Data, 0, 0, ref index);
                                    if (cnd.ConditionType == ConditionStep.type.Expression || (cnd.ConditionType == ConditionStep.type.GlobleSet && cnd.GlobleType == ConditionStep.SetType.ExpressionEvaluation))
                                    {
                                        listNewFile.Add(new Nda.NdaFile.GuidFile(cnd.GUID, Nda.NdaFile.GuidFile.Type.StepGuid));
                                        isFinish = true;
                                    }
                                }
                            }
                        }
                        if (isFinish)
                        {
                            // The new entries have no Data, so the next RunDownLoadGuid loads or
                            // fetches only them and leaves the earlier entries alone.
                            _listGuidFile.AddRange(listNewFile);
                        }
                    }

                    if (isFinish)
                    {
                        RunDownLoadGuid(_listGuidFile);
                    }
                    else
                    {
                        _parentGuid.DownloadGuidFinish();
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                    }
                    
                }

                //超过7天将删除临时文件
                DirectoryInfo info = new DirectoryInfo(BTS.ExePath() + "\\ByteCode");
                if (info.Exists)
                {
                    FileInfo[] listFile = info.GetFiles();
                    foreach (FileInfo f in listFile)
                    {
                        // Age is measured from LastAccessTime as reported by the file system, and
                        // the check runs against every file in the folder, whatever its type.
                        if ((System.DateTime.Now - f.LastAccessTime).TotalDays > 7)
                        {
                            LogFile.LogHit(string.Format("删除临时文件:{0}", f.FullName));
                            System.IO.File.Delete(f.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadAllFinish:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// A manager with no window to tell: the caller starts the download (RunDownLoadStepCnd)
        /// and waits for DownloadFinish.
        /// </summary>
        public DownloadStepGuidFileManager(Common.Step step, Channel chl)
            : this(step, chl, null, 0)
        {
        }
    }
}
