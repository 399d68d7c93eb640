/*
 * Keeps one queue of outgoing commands per device and sends the incoming reply packets to their
 * handlers. SaveCmd adds a command under a key built from device type and ID, and sends it at once
 * only when it is the only entry. SendNextCmd removes the head when a matching reply arrives and
 * sends the new head. ResendCmd, an override driven by the base connection, resends timed-out
 * heads or drops them and tells the parent about some of these timeouts. OnResp and OnRespEx
 * handle each reply code, then trim one complete packet from the shared receive buffer, and a
 * disconnect empties every queue.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using BTSCS;
using Common;
using static Common.Version;

namespace Network
{
  public partial class Client : OnLineEx
  {
    /// <summary>
    /// Passes the fixed device type and the client version to the base connection and keeps the
    /// version for the Version property. In either debug mode it marks the user as logged in, with
    /// an admin group and preset admin credentials, so no login reply is needed for IsUserLogin to
    /// be true.
    /// </summary>
    public Client(string strIP, Object parent, ClientVersion ver = ClientVersion.VerGuaDanFlgNormal, Boolean bStart = true)
      : base(strIP, DevType.type.Qxyhj, parent, (UInt16)ver, bStart)
    {
      _version = (UInt16)ver;
      if (TestSimuIni.IsBTSClientDebug() || TestSimuIni.IsDeBugMode())
      {
        _isUserLogin = true;
        _currUserGroup.IsAdmin = true;
        _currUserGroup.UserGroup = StrChg.StrToByte("admin");
        _currUserInfo.User = StrChg.StrToByte("admin");
        _currUserInfo.Pwd = StrChg.StrToByte("bramedor");
        _currUserInfo.UserGroup = StrChg.StrToByte("admin");
      }
    }

    /// <summary>
    /// /校准上下限值 2016/09/08 v1.0.5.9
    /// </summary>
    private Dictionary<UInt32, Dictionary<Int32, Common.Cail.CaliChannel>> _dicChlRealCail = new Dictionary<UInt32, Dictionary<Int32, Cail.CaliChannel>>();

    /// <summary>
    /// //新威校准箱上下限值 2016/09/08 v1.0.5.9
    /// </summary>
    private Dictionary<UInt32, Dictionary<Int32, Common.Cail.CailBox>> _dicXwjCailBox = new Dictionary<UInt32, Dictionary<int, Cail.CailBox>>();
    /// <summary>
    /// 获取辅助通道数据临时存储器 2016/09/24 v1.0.5.10
    /// </summary>
    private Dictionary<UInt32, List<Byte>> _dicAuxBuf = new Dictionary<UInt32, List<Byte>>();

    /// <summary>
    /// _listChl锁
    /// </summary>
    private Object _lockListChl = new Object();
    /// <summary>
    /// 通道列表
    /// </summary>
    private List<Common.Channel> _listChl = new List<Common.Channel>();

    /// <summary>
    /// 设备db
    /// </summary>
    protected Dictionary<UInt32, Common.Device> _dicDev = new Dictionary<UInt32, Common.Device>();
    /// <summary>
    /// 设备对应通道集合
    /// </summary>
    private Dictionary<UInt32, List<Common.Channel>> _dicChlInDev = new Dictionary<UInt32, List<Channel>>();
    private Dictionary<UInt32, Dictionary<UInt32, Common.Channel>> _dicChls = new Dictionary<UInt32, Dictionary<UInt32, Channel>>();
    /// <summary>
    /// 存储实时数据通道db
    /// </summary>
    private Dictionary<UInt32, Dictionary<Int32, Common.ChlBase>> _dicChlReal = new Dictionary<UInt32, Dictionary<Int32, ChlBase>>();
    /// <summary>
    /// 并联管理
    /// </summary>
    private Dictionary<Int32, List<CombMap>> _dicCombMap = new Dictionary<Int32, List<CombMap>>();

    private Dictionary<UInt32, Boolean> _dicCailTool = new Dictionary<uint, bool>();

    /// <summary>
    /// Send queues keyed by MakeDevUid of device type and ID. The head of each list is the command
    /// awaiting a reply, and later entries are not sent until the head is removed.
    /// </summary>
    private Dictionary<UInt32, List<CmdToSvr>> _dicSendCmdList = new Dictionary<uint, List<CmdToSvr>>();
    public Int32 RtCurveTime
    {
      set { _rtCurveTime = value; }
      get { return _rtCurveTime; }
    }
    /// <summary>
    /// Counts every queued command across all devices, heads awaiting replies included. For
    /// example, queues holding 1 and 3 commands give 4.
    /// </summary>
    public Int32 CmdCount
    {
      get
      {
        Int32 iCount = 0;
        foreach(KeyValuePair<UInt32, List<CmdToSvr>> kv in _dicSendCmdList)
        {
          iCount += kv.Value.Count;
        }

        return iCount;
      }
    }
    /// <summary>
    /// 登录时间
    /// </summary>
    private DateTime _timeUserLogin = DateTime.Now;
    /// <summary>
    /// 当前用户组
    /// </summary>
    private BTSCS.PacketGetPopedomResp.UGroupInfo _currUserGroup = new BTSCS.PacketGetPopedomResp.UGroupInfo();
    /// <summary>
    /// 当前用户
    /// </summary>
    private BTSCS.PacketGetPopedomResp.UserInfo _currUserInfo = new BTSCS.PacketGetPopedomResp.UserInfo();
    public BTSCS.PacketGetPopedomResp.UGroupInfo UserGroup
    {
      get { return _currUserGroup; }
    }
    public BTSCS.PacketGetPopedomResp.UserInfo UserInfo
    {
      get { return _currUserInfo; }
    }
    public Boolean IsUserLogin
    {
      get { return _isUserLogin; }
    }
    /// <summary>
    /// 链接上这个服务器
    /// </summary>
    public Boolean Connected
    {
      get
      {
        return base.Connected;
      }
    }
    public Common.Version.ClientVersion Version
    {
      get
      {
        // Casts the number stored by the constructor back to the enum it came from.
        return (Common.Version.ClientVersion)_version;
      }
    }
    /// <summary>
    /// 配置参数
    /// </summary>
    public SysConfigParam sysConfig = new SysConfigParam();

    private String _dbRoot = String.Empty;
    private String _ndcRoot = String.Empty;

    // 老继电器控制表数组缓存结构2017/04/15 v1.0.6.26
    private Dictionary<String, List<Byte>> _dicPlusSubBuf = new Dictionary<string, List<byte>>();

    //2016/09/24 v1.0.5.10
    /// <summary>
    /// 当前发送是否成功
    /// </summary>
    /// <param name="iResult"></param>
    /// <returns></returns>
    public static Boolean ResultSuccess(UInt32 iResult)
    {
      // Zero is the only success code, so any nonzero result such as 3 returns false. The Int32
      // overload below applies the same rule.
      return iResult == 0 ? true : false;
    }
    public static Boolean ResultSuccess(Int32 iResult)
    {
      return iResult == 0 ? true : false;
    }
    /// <summary>
    /// 发送命令
    /// </summary>
    /// <param name="devType"></param>
    /// <param name="nDevID"></param>
    /// <param name="cmd"></param>
    protected void SaveCmd(DevType.type devType, Int32 nDevID, CmdToSvr cmd)
    {
      // A null command is logged and dropped, and nothing is queued or sent.
      if (cmd == null)
      {
        LogErr("发送命令为空");
        return;
      }

      // The key combines the type byte with the ID, so the same ID under two device types gets two
      // separate queues.
      UInt32 uiKey = Common.ValueValidate.MakeDevUid((Byte)devType, nDevID);

      if (!_dicSendCmdList.ContainsKey(uiKey))
      {
        List<CmdToSvr> listCmdSend = new List<CmdToSvr>();
        _dicSendCmdList.Add(uiKey, listCmdSend);
      }

      _dicSendCmdList[uiKey].Add(cmd);

      // Sends only when the new command became the head. If the queue already held A, adding B
      // makes the count 2, so B waits until SendNextCmd or ResendCmd removes A and calls
      // B.SendCmd.
      if (_dicSendCmdList[uiKey].Count == 1)
      {
        _dicSendCmdList[uiKey][0].SendCmd();
      }
    }



    /// <summary>
    /// 删除发送队列命令包,并发送下一条 
    /// </summary>
    /// <param name="devType"></param>
    /// <param name="nDevID"></param>
    /// <param name="sCmd"></param>
    /// <param name="iResult"></param>
    private CmdToSvr SendNextCmd(DevType.type devType, UInt16 sDevID, List<CmdToSvr.CmdType> listCmdType, UInt32 iResult)
    {
      // Returns the head command when its type is in listCmdType, otherwise null. A reply whose
      // type does not match the head leaves the queue unchanged, and the same happens when there
      // is no queue or it is empty.
      CmdToSvr cmdRet = null;
      UInt32 uiKey = Common.ValueValidate.MakeDevUid((Byte)devType, sDevID);


      if (!_dicSendCmdList.ContainsKey(uiKey))
      {
        return cmdRet;
      }

      List<CmdToSvr> listCmdSend = _dicSendCmdList[uiKey];
      if (listCmdSend.Count <= 0)
      {
        return cmdRet;
      }

      // A null head is logged and removed. The method then returns null without sending the
      // following entry.
      if (listCmdSend[0] == null)
      {
        LogErr(String.Format("设备{0}-{1}发送队列中首条命令为null", devType, sDevID));
        listCmdSend.RemoveAt(0);
        return cmdRet;
      }
      if (listCmdType.Contains(listCmdSend[0].CurrCmdType))
      {


        cmdRet = listCmdSend[0];
        // On success the head's own SendNextCmd may send a further part and keep the command at
        // the head, and false means it has finished, so it is removed and the next one is sent.
        // Example: queue [A(start), B], success reply of type start, A.SendNextCmd() false gives A
        // removed, B sent, A returned.
        if (ResultSuccess(iResult))
        {
          if (listCmdSend[0].SendNextCmd() == false)
          {
            listCmdSend.RemoveAt(0);
            if (listCmdSend.Count > 0)
            {
              listCmdSend[0].SendCmd();
            }
          }
        }
        else
        {
          // On a failure result the head is dropped right away, whatever parts it had left, and
          // the next command is sent.
          listCmdSend.RemoveAt(0);
          if (listCmdSend.Count > 0)
          {
            listCmdSend[0].SendCmd();
          }
        }
      }

      return cmdRet;
    }
    /// <summary>
    /// Wraps a single reply type in a list for the main overload. The default iResult of 0 counts
    /// as success.
    /// </summary>
    protected CmdToSvr SendNextCmd(DevType.type devType, UInt16 sDevID, CmdToSvr.CmdType cmdType, UInt32 iResult = 0)
    {
      List<CmdToSvr.CmdType> listCmdType = new List<CmdToSvr.CmdType>();
      listCmdType.Add(cmdType);
      return SendNextCmd(devType, sDevID, listCmdType, iResult);
    }
    /// <summary>
    /// 客户端重发命令
    /// </summary>
    protected override void ResendCmd()
    {
      // Set only when a login command times out. The finally block then empties every queue.
      Boolean bDisconnect = false;
      try
      {
        // Queues whose head must be dropped are gathered here and changed only after every queue
        // has been checked.
        List<List<CmdToSvr>> listRemoveCmd = null;
        foreach (KeyValuePair<UInt32, List<CmdToSvr>> kv in _dicSendCmdList)
        {
          List<CmdToSvr> listCmd = kv.Value;

          if (listCmd.Count > 0)
          {
            CmdToSvr cmd = listCmd[0];
            if (cmd == null)
            {
              LogErr(String.Format("{0}首条命令为null", kv.Key));
              if (listRemoveCmd == null)
              {
                listRemoveCmd = new List<List<CmdToSvr>>();
              }
              listRemoveCmd.Add(listCmd);
              continue;
            }
            // A head not timed out by IsTimeOut(20) keeps waiting, and nothing else in its queue
            // is touched.
            if (cmd.IsTimeOut(20) == false)
            {//没有超时
              continue;
            }

            // While AllowResend(1) permits it, the head is sent again and stays at the head. Only
            // once it refuses is the command treated as timed out.
            if (cmd.AllowResend(1) == true)
            {
              cmd.ResendCmd();
              LogErr(cmd.AllowResendLog(kv.Key));
              continue;
            }
            LogErr(cmd.TimeOutLog(kv.Key));

            // A login timeout disconnects and returns at once, so no other queue is checked or
            // advanced in this pass.
            if (cmd.CurrCmdType == CmdToSvr.CmdType.login)
            {
              LogErr(String.Format("登录包未收到回应，网络断开重连"));
              Disconnect();
              bDisconnect = true;
              return;
            }
            else if (cmd.CurrCmdType == CmdToSvr.CmdType.UpdateZwj)
            {
              CmdUpdateZwj cmdUpdateZwj = cmd as CmdUpdateZwj;
              if (cmdUpdateZwj != null)
              {
                SendMsgToParent(this, NetEvent.type.UpdateZwjTimeOut, cmdUpdateZwj.DevType, cmdUpdateZwj.DevID);
              }
            }
            else if (cmd.CurrCmdType == CmdToSvr.CmdType.UpdateXwj)
            {
              CmdUpdateXwj cmdUpdateXwj = cmd as CmdUpdateXwj;
              // Both casts are tried, so either command class leads to the same UpdateXwjTimeOut
              // event. Its device type comes from DevType or DeviceType.
              CmdUpdateXwjPlus cmdUpdateXwjPlus = cmd as CmdUpdateXwjPlus;
              if (cmdUpdateXwj != null)
              {
                SendMsgToParent(this, NetEvent.type.UpdateXwjTimeOut, cmdUpdateXwj.DevType, cmdUpdateXwj.DevID);
              }
              if (cmdUpdateXwjPlus != null)
              {
                SendMsgToParent(this, NetEvent.type.UpdateXwjTimeOut, (Byte)cmdUpdateXwjPlus.DeviceType, cmdUpdateXwjPlus.DevID);
              }
            }
            else if (cmd.CurrCmdType == CmdToSvr.CmdType.start)
            {//开始命令超时
              // The three start command classes are checked one by one. Each supplies its own
              // DevType, DevID and UnitID, along with the channel, step and parent found for that
              // command.
              if (cmd is CmdStart80)
              {
                SendMsgToParent(this, NetEvent.type.StartTestTimeOut, (cmd as CmdStart80).DevType, (cmd as CmdStart80).DevID, (cmd as CmdStart80).UnitID,
                  cmd, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
              }
              if (cmd is CmdStart81)
              {
                SendMsgToParent(this, NetEvent.type.StartTestTimeOut, (cmd as CmdStart81).DevType, (cmd as CmdStart81).DevID, (cmd as CmdStart81).UnitID,
                  cmd, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
              }
              if (cmd is CmdStart82)
              {
                SendMsgToParent(this, NetEvent.type.StartTestTimeOut, (cmd as CmdStart82).DevType, (cmd as CmdStart82).DevID, (cmd as CmdStart82).UnitID,
                  cmd, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
              }
            }
            else if (cmd.CurrCmdType == CmdToSvr.CmdType.move)
            {
              CmdUpgradeMovePlus cmdUpgradeMovePlus = cmd as CmdUpgradeMovePlus;
              if (cmdUpgradeMovePlus != null)
              {
                // Reports the target channel ID and the channel index carried by the move command.
                SendMsgToParent(this, NetEvent.type.UpgradeMoveTimeOut, cmdUpgradeMovePlus.DevType,
                  cmdUpgradeMovePlus.DevID, 0, 0, cmdUpgradeMovePlus.MoveToChl.ChlID, cmdUpgradeMovePlus.ChlIndex);
              }
            }

            if (listRemoveCmd == null)
            {
              listRemoveCmd = new List<List<CmdToSvr>>();
            }

            listRemoveCmd.Add(listCmd);

          }//超时处理
        }

        // For each gathered queue, calibration info for the head is removed, the head is dropped
        // and the new head is sent. Example: queue [A, B] with A out of resends gives A removed
        // and B sent.
        if (listRemoveCmd != null)
        {
          for (Int32 iIndex = 0; iIndex < listRemoveCmd.Count; iIndex++)
          {
            if (listRemoveCmd[iIndex].Count > 0)
            {
              CaliRemoveInfo(listRemoveCmd[iIndex][0]);
              listRemoveCmd[iIndex].RemoveAt(0);
            }
            if (listRemoveCmd[iIndex].Count > 0)
            {
              listRemoveCmd[iIndex][0].SendCmd();
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        // An exception stops the pass, so queues after the failing one wait for the next call.
        LogErr(String.Format("重发数据异常:{0}", ex.ToString()));
      }
      finally
      {
        try
        {
          if (bDisconnect)
          {//需要断开连接
            _dicSendCmdList.Clear();
          }
        }
        catch (System.Exception ex)
        {
          LogErr(String.Format("清除命令异常:{0}", ex.ToString()));
        }

      }
    }
    /// <summary>
    /// 获取最后发送的命令
    /// </summary>
    /// <returns></returns>
    protected CmdToSvr GetLastCmd(DevType.type devType, UInt16 sDevID)
    {
      // Returns the head of the device queue, meaning the command sent and awaiting a reply, not
      // the most recently queued one. It returns null when the device has no queue or its queue is
      // empty.
      CmdToSvr cmdRet = null;
      UInt32 uiKey = Common.ValueValidate.MakeDevUid((Byte)devType, sDevID);

      if (!_dicSendCmdList.ContainsKey(uiKey))
      {
        return cmdRet;
      }

      List<CmdToSvr> listCmdSend = _dicSendCmdList[uiKey];
      if (listCmdSend.Count <= 0)
      {
        return cmdRet;
      }

      return listCmdSend[0];
    }
    /// <summary>
    /// 周期性工作，后台线程工作
    /// </summary>
    protected override
    void OnTimer()
    {
      // Adds nothing to the base periodic work.
      base.OnTimer();
    }

    protected override void OnConnectSuccess()
    {
      // Resets the decode-failure counter so the limit of 100 in OnRespEx applies per connection.
      // Login is then the first thing sent.
      _errPacketCount = 0;
      LogHit("连接成功");
      SendLogin();
    }
    /// <summary>
    /// 网络线程执行,失去连接
    /// </summary>
    protected override
    void OnDisconnet()
    {
      try
      {
        // Each step has its own try block, so a failure while marking channels offline still lets
        // the queues be cleared and the parent be notified.
        LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.emNormalLog, String.Format("断开连接"));
        try
        {
          foreach (Common.Channel chl in _listChl)
          {
            chl.IsOnline = false;
          }
        }
        catch (System.Exception ex)
        {
          LogFile.LogErr(String.Format("Client.OnDisconnet 断开连接设置通道离线异常:{0}", ex.ToString()));
        }

        try
        {
          // Drops every pending command, so nothing from the lost connection is resent by
          // ResendCmd or sent after reconnecting.
          _dicSendCmdList.Clear();
        }
        catch (System.Exception ex)
        {
          LogFile.LogErr(String.Format("Client.OnDisconnet 断开连接清空发送队列异常:{0}", ex.ToString()));
        }
        // Tells the parent the server went offline, passing this client as the argument, before
        // the base class handles the disconnect.
        SendMsgToParent(this, NetEvent.type.svrOffline, 0, 0, 0, this, null, null);
        base.OnDisconnet();
      }
      catch (System.Exception ex)
      {
        LogFile.LogErr(String.Format("Client.OnDisconnet 断开连接异常:{0}", ex.ToString()));
      }
    }

    /// <summary>
    /// 回应包处理
    /// </summary>
    /// <param name="sCmd">包命令</param>
    /// <param name="listRecBuf">接收的数据</param>
    protected override void OnResp(Byte btCmd, List<Byte> listRecBuf)
    {
      // 协议版本 0-15
      // 产品类型 16-23
      // 命令 24-31
      // 长度 32-46
      // 校验位 47
      //  数据  48-

      //2016/12/01 v1.0.6.16
      if (btCmd == 0x80)
      {
        // Among one-byte codes only 0x80, the login reply, is handled, and any other code is only
        // logged.
        OnRespSendLogin(listRecBuf);
      }
      else
      {
        LogErr(String.Format("不识别命令：0x{0:x}", btCmd));
      }

      //不论处理不,只要是一个完整包,就将它从缓存清除,处理后的内存不再占用空间
      UInt16 sSendLen = Packet.GetMsgLenFromData(listRecBuf);
      if (sSendLen <= listRecBuf.Count)
      {
        listRecBuf.RemoveRange(0, sSendLen);//清除一条完整包
      }
      else
      {
        listRecBuf.Clear();
      }
    }

    protected override void OnRespEx(UInt16 sCmd, List<Byte> listRecBuf)
    {
      UInt16 sSendLen = 0;
      try
      {
        // Two-byte reply codes are sent to their handlers here. Codes not listed go to OnRespPlus.
        switch (sCmd)
        {
          case 0x8012: OnRespSendHeartBeat(listRecBuf); break;
          case 0x800C: OnUpdateDevStatus(listRecBuf); break;
          case 0x805E: OnRespGetDevList(listRecBuf); break;             //获取设备列表
          case 0x8062: OnReapGetChlMap(listRecBuf); break;              //获取通道通道
          case 0x8002: OnRespGetSubDevID(listRecBuf); break;            //获取子设备ID
          case 0x8071: OnRespGetChlInfo(listRecBuf); break;             //获取通道信息
          case 0x805F: OnRespGetAuxChlInfo(listRecBuf); break;          //获取辅助通道信息
          case 0x81: OnGetSvrVersion(listRecBuf); break;                //获取bts版本号
          case 0x8067: OnRespGetVirDevList(listRecBuf); break;          //获取虚拟设备通道列表
          case 0x8065: OnRespGetCombMap(listRecBuf); break;             //获取并联文件
          case 0x8064: OnRespSetCombMap(listRecBuf); break;             //设置并联文件
          case 0x8066: OnRespDelCombMap(listRecBuf); break;             //删除并联关系
          case 0x8004: OnRespSelectDev(listRecBuf); break;              //选中设备
          case 0x8075: OnRespSelectVirDev(listRecBuf); break;           //选中虚拟设备
          case 0x80D0: OnRespDelSelectDev(listRecBuf); break;           //清除选中设备Proto
          case 0x806E: OnRespRtData70(listRecBuf); break;               //70设备实时数据
          case 0x80A1: OnRespRtData70Ex(listRecBuf); break;             //70设备的实时数据
          case 0x8083: OnRespRtData76(listRecBuf); break;               //76设备实时数据
          case 0x80A2: OnRespRtData76Ex(listRecBuf); break;             //76设备实时数据
          case 0x80A5: OnRespRtData79(listRecBuf); break;               //79设备实时数据
          case 0x80BE: OnRespRtData80(listRecBuf); break;               //80设备实时数据
          case 0x80D4: OnRespRtData82(listRecBuf); break;               //82设备的实时数据
          case 0x80C5: OnBonStatus81(listRecBuf); break;                //status数据解析
          case 0x80CA: OnPlcStatus(listRecBuf); break;                  //plc信号状态
          case 0x80CB: OnRespFormationResult(listRecBuf); break;        //成组结果
          case 0x807E: OnRespBedOpenClose(listRecBuf); break;           //开门关门事件
          case 0x80C8: OnRespBedCtrl(listRecBuf); break;                //动态测试控制柜状态
          case 0x9E: OnBonStatus78(listRecBuf); break;                  //漏气继电器失效告警
          case 0x8059: OnRespGetChlView(listRecBuf); break;             //获取指定设备通道列表
          case 0x806A: OnRespSetMapDb(listRecBuf); break;               //配置文件入库回应
          case 0x80DD: OnRespSetMapDbEx(listRecBuf); break;             //文件入库，兼容老版本格式bug
          case 0x800A: OnRespStop(listRecBuf); break;                   //停止
          case 0x800D: OnRespContinue(listRecBuf); break;               //继续,应答
          case 0x8055: OnRespSendBarcode(listRecBuf); break;            //下发条码回应2016/10/26 1.0.5.20
          case 0x80D6: OnRespSendBarcode760(listRecBuf); break;         //下发条码回应2016/10/26 1.0.5.20
          case 0x8076: OnRespSendMap(listRecBuf); break;                //发送配置文件
          case 0x8005: OnRespSendAux(listRecBuf); break;                //发送辅助通道文件     
          case 0x8084: OnRespSendStep76(listRecBuf); break;             //76工步下发
          case 0x80A0: OnRespSendStep78(listRecBuf); break;             //78工步下发
          case 0x80A4: OnRespSendStep79(listRecBuf); break;             //79工步下发
          case 0x80AB: OnRespSendStep80(listRecBuf); break;             //80工步下发
          case 0x80C4: OnRespSendStep81(listRecBuf); break;             //81工步下发
          case 0x80D1: OnRespSendStep82(listRecBuf); break;             //82工步下发
          case 0x806F: OnRespStart70(listRecBuf); break;                //70start响应
          case 0x80BD: OnRespStart80(listRecBuf); break;                //80工步开始下发
          case 0x8079: OnRespStartTestID(listRecBuf); break;            //80StartTestID
          case 0x80C1: OnRespSendZwjFile(listRecBuf); break;            //发送转移集文件
          case 0x80D7: OnRespSendGlobalPrt(listRecBuf); break;          //发送工序参数
          case 0x80AD: OnRespSendSimFile(listRecBuf); break;            //发送模拟工步固件
          case 0x80E3: OnRespStartConfirm(listRecBuf); break;           //start确认机制
          case 0x806B: OnRespDelMapDb(listRecBuf); break;               //删除文件
          case 0x8070: OnRespJump(listRecBuf); break;                   //跳转
          case 0x8097: OnRespResetChlStatus(listRecBuf); break;         //重置通道状态
          case 0x80B7: OnRespResetStep(listRecBuf); break;              //重置step
          case 0x80B3: OnRespSpecialContinue(listRecBuf); break;        //特殊继续
          case 0x80B0: OnRespSendCopyMoveMap(listRecBuf); break;        //复制移位文件
          case 0x80B1: OnRespSendDelMoveMap(listRecBuf); break;         //删除移位文件
          case 0x80B2: OnRespSendMoveMap(listRecBuf); break;            //发送移位文件
          case 0x8074: OnRespGetPopedom(listRecBuf); break;             //获取用户组权限信息
          case 0x8073: OnRespSetPopedom(listRecBuf); break;             //设置指定权限组权限
          case 0x80B4: OnRespGetVersionInfo(listRecBuf); break;         //获取版本信息
          case 0x80C2: OnRespGetZwjSnEx(listRecBuf); break;             //获取转移集SN
          case 0x80C3: OnRespGetXwjSn(listRecBuf); break;               //获取校准箱SN
          case 0x800F: OnRespDelOfflineDev(listRecBuf); break;          //删除离线设备
          case 0x8091: OnRespRestartZwj(listRecBuf); break;             //转移集重启
          case 0x8053: OnRespGetZwjIP(listRecBuf); break;               //获取转移集IP
          case 0x8010: OnRespGetZwjSn(listRecBuf); break;               //获取转移集SN
          case 0x8054: OnRespGetZwjVer(listRecBuf); break;              //获取转移集版本
          case 0x8085: OnRespGetXwjVer(listRecBuf); break;              //获取校准箱版本信息
          case 0x80E8: OnRespGetXwjVerEx(listRecBuf); break;            //获取校准箱升级版本
          case 0x8052: OnRespSetDevID(listRecBuf); break;               //设置转移集ID
          case 0x8077: OnRespGetAlarm(listRecBuf); break;               //获取参数
          case 0x8078: OnRespSetAlarm(listRecBuf); break;               //设置参数
          case 0x8087: OnRespSendParal(listRecBuf); break;              //发送并联文件
          case 0x8086: OnRespSetParalDB(listRecBuf); break;             //配置并联文件入库
          case 0x8089: OnRespGetParal(listRecBuf); break;               //获取并联配置文件
          case 0x8088: OnRespDelParalDB(listRecBuf); break;             //删除并联关系
          case 0x804E: OnRespSendUpdateZwj(listRecBuf); break;          //发送转移集升级包
          case 0x8096: OnRespSendUpdateXwj(listRecBuf); break;          //发送校准箱升级包
          case 0x80C0: OnRespUpdateXwjProgress(listRecBuf); break;      //校准箱升级过程中的进度信息
          case 0x9B: OnDiskAlarm(listRecBuf); break;                    //磁盘空间告警
          case 0x80D2: OnRespReservePause(listRecBuf); break;           //保留暂停
          case 0x80D3: OnRespGetReservePause(listRecBuf); break;        //获取保留暂停
          case 0x80E1: OnRespGetDevInfo(listRecBuf); break;             //获取临时dev信息
          case 0x80E0: OnRespSetDevInfo(listRecBuf); break;             //设置临时的dev信息
          case 0x80E2: OnRespFlushDf(listRecBuf); break;                //请求入库
          case 0x804A: OnRespLight76(listRecBuf); break;                //指示灯控制
          case 0x80C7: OnRespLight82(listRecBuf); break;                //指示灯控制
          case 0x80D9: OnRespSendTempMap(listRecBuf); break;            //发送临时文件文件
          case 0x80DA: OnRespGetTempMap(listRecBuf); break;             //获取临时文件
          case 0x80E4: OnRespGetWholeMap(listRecBuf); break;            //获取整体文件
          case 0x80E5: OnRespSetTftp(listRecBuf); break;                //设置TFTP
          case 0x80E6: OnRespSetDBC(listRecBuf); break;                 //设置DBC
          case 0x80DC: OnRespChlCtrl(listRecBuf); break;                //通道总控条控制
          case 0x80E7: OnRespCailMsg(listRecBuf); break;                //获取上下限值对应的校准消息
          case 0x8220: OnRespCaliPlus(listRecBuf); break;               //校准消息下发验证，消息总线包 2016/09/08
          case 0x80E9: OnRespSendDBC(listRecBuf); break;                //发送DBC
          case 0x80BC: OnRespSetRtc(listRecBuf); break;                 //设置控制柜时钟 2017/01/03
          case 0x80EA: OnRespGetLastRecDfTime(listRecBuf); break;       //获取离线数据最大时间戳 2017/02/21 v1.0.6.23

          // These codes are accepted and ignored, but the buffer is still trimmed below like any
          // other packet.
          case 0x7B:
          case 0x7C:
          case 0x7F:
          case 0x80:
          case 0x9C:
          case 0x9D:
          case 0x80BF:
            break;
          default: OnRespPlus(sCmd, listRecBuf); break;
        }
      }
      catch (System.Exception ex)
      {
        LogErr(String.Format("解析回应包0x{0:x}异常:{1}", sCmd, ex.ToString()));
        listRecBuf.Clear();//清除整个数据缓冲区，防止后续访问越界，最后又clear一次为好，防止以后漏掉

        // Counts parse exceptions on this connection. At 100 the counter is reset and the link is
        // dropped so the base connection can reconnect.
        _errPacketCount++;
        if (_errPacketCount >= 100)
        {//异常次数过多并且无力恢复正常，重建连接
          LogErr(String.Format("本次联机解包失败次数{0},断开自动重连", _errPacketCount));
          _errPacketCount = 0;
          Disconnect();
        }
        //清除一个包
        sSendLen = Packet.GetMsgLenFromData(listRecBuf);
        if (sSendLen <= listRecBuf.Count)
        {
          listRecBuf.RemoveRange(0, sSendLen);//清除一条完整包
        }
        else
        {
          listRecBuf.Clear();
        }
        // Returning here skips the normal trimming below, so the buffer is not trimmed a second
        // time for this packet.
        return;
      }
      //不论处理不,只要是一个完整包,就将它从缓存清除,处理后的内存不再占用空间
      sSendLen = Packet.GetMsgLenFromData(listRecBuf);
      if (sSendLen <= listRecBuf.Count)
      {
        listRecBuf.RemoveRange(0, sSendLen);//清除一条完整包
      }
      else
      {
        listRecBuf.Clear();
      }
    }

    protected override void SendCmdHeartBeat()
    {
      // Heartbeats go out only after login, and they skip the per-device queue by calling SendCmd
      // directly. The variant with adjustable timing is used only when the server version is at
      // least 2048 and AllowPlusHeartBeat is true, so version 2047 gets the plain PacketHeartBeat.
      if (_isLogined == true)
      {
        if ((Int32)this.SvrVersion >= 2048 && AllowPlusHeartBeat== true)
        {
          //心跳包也支持自定义时间
          SendCmdHeartBeatPlus();
        }
        else
        { //发送心跳包
          PacketHeartBeat cmd = new PacketHeartBeat();
          SendCmd(cmd);
        }

      }
    }
    /// <summary>
    /// 心跳回应
    /// </summary>
    private void OnRespSendHeartBeat(List<Byte> data)
    {
      // The reply is only decoded to check it. A decode failure is logged, and nothing else
      // happens on success or failure.
      PacketHeartBeatResp cmdRecv = new PacketHeartBeatResp();
      //解包
      if (cmdRecv.Decode(data.ToArray()) < 0)
      {
        LogErr(String.Format("心跳回应解包失败"));
        return;
      }
    }
    /// <summary>
    /// 清除选中设备
    /// </summary>
    public void SendDelSelectDev()
    {
    }
    private void DeleteSelectDev()
    {
      PacketProto cmd = new PacketProto(208, ProtocDeleteSelectVirtualDevID.DefaultInstance);
      // The builder works on a copy of the default message. The cleared count, type and ID take
      // effect only when the built message is assigned back to cmd.Proto.
      ProtocDeleteSelectVirtualDevID.Builder builder = (cmd.Proto as ProtocDeleteSelectVirtualDevID).ToBuilder();
      builder.DevCount = 0;
      builder.DevType = 0;
      builder.DevID = 0;
      cmd.Proto = builder.Build();
      LogHit("清除选中设备");
      // Sent directly rather than through SaveCmd, so it does not wait behind queued commands.
      SendCmd(cmd);
    }
    /// <summary>
    /// 接收清除选中设备回应
    /// </summary>
    /// <param name="data"></param>
    private void OnRespDelSelectDev(List<Byte> data)
    {
      PacketProtoResp cmdRecv = new PacketProtoResp(0, null);
      // The parse delegate must be attached before Decode so the payload is read as
      // ProtocDeleteSelectVirtualDevIDResp.
      cmdRecv.ParseProto += new PacketProtoResp.DelegateParse(ProtocDeleteSelectVirtualDevIDResp.ParseFrom);
      //解包
      if (cmdRecv.Decode(data.ToArray()) < 0)
      {
        LogErr(String.Format("清除选中设备回应解包失败"));
        return;
      }
      LogDebug(String.Format("清除选中设备回应,result:{0}", cmdRecv.Result));
    }

    /// <summary>
    /// 发送选中设备
    /// </summary>
    /// <param name="nDevID"></param>
    public void SendSelectDev(Common.DevType.type devType, UInt16 sDevID)
    {
    }
    /// <summary>
    /// 发送选中设备
    /// </summary>
    /// <param name="nDevID"></param>
    private void SelectDev(DevType.type devType, UInt16 sDevID)
    {
      //2016/12/06增加条件分支处理v1.0.6.16
      if (Allow256Zwj == true)
      {
        // When Allow256Zwj is true the plus variant is used. Otherwise the legacy packet stores
        // the ID both in full and cast to a byte, so an ID of 300 gives DeviceID 44.
        SendSelectDevPlus(devType, sDevID);
      }
      else
      {
        PacketSelectDevID cmd = new PacketSelectDevID();
        cmd.DevType = (Byte)devType;
        cmd.DevID = sDevID;
        cmd.DeviceID = (Byte)sDevID;
        SendCmd(cmd);
      }
    }
    /// <summary>
    /// 接收选中设备回应
    /// </summary>
    /// <param name="data"></param>
    private void OnRespSelectDev(List<Byte> data)
    {
      // Decodes the reply only for logging, and the selection state is not stored.
      PacketSelectDevIDResp cmdRecv = new PacketSelectDevIDResp();
      //解包
      if (cmdRecv.Decode(data.ToArray()) < 0)
      {
        LogErr(String.Format("选中设备回应解包失败"));
        return;
      }
      LogDebug(String.Format("选中设备{0}-{1}回应", (DevType.type)cmdRecv.DevType, cmdRecv.DeviceID));
    }

    /// <summary>
    /// 选中虚拟设备
    /// </summary>
    /// <param name="data"></param>
    private void OnRespSelectVirDev(List<Byte> data)
    {
      PacketSelectVirDevIDResp cmdRecv = new PacketSelectVirDevIDResp();
      //解包
      if (cmdRecv.Decode(data.ToArray()) < 0)
      {
        LogErr(String.Format("选中虚拟设备回应解包失败"));
        return;
      }
      LogDebug(String.Format("选中虚拟设备"));

    }
    /// <summary>
    /// 磁盘告警
    /// </summary>
    /// <param name="data"></param>
    private void OnDiskAlarm(List<Byte> data)
    {
      // A decode failure is logged and no event is raised.
      PacketDiskAlarm cmdRecv = new PacketDiskAlarm();
      //解包
      if (cmdRecv.Decode(data.ToArray()) < 0)
      {
        LogErr(String.Format("磁盘告警解包失败"));
        return;
      }
      LogHit(String.Format("磁盘空间不足，当前空闲磁盘大小{0}M，告警磁盘大小:{1}M", cmdRecv.CurrSpace, cmdRecv.AlarmSpace));
      // Forwards device, unit, alarm threshold and current free space to the parent, with the
      // threshold passed before the current size.
      SendMsgToParent(this, NetEvent.type.DiskAlarm, cmdRecv.DevType, cmdRecv.DevID, cmdRecv.UnitID, cmdRecv.AlarmSpace, cmdRecv.CurrSpace, null);
    }
    /// <summary>
    /// 发送获取指定设备通道信息
    /// </summary>
    public void SendGetChlView(DevType.type devType, UInt16 sDevID, Object objParent = null)
    {

      // Device types at or above Max are rejected with no log and no command.
      if ((Int32)devType >= (Int32)DevType.type.Max)
      {//设备类型超出范围
        return;
      }

      CmdGetChlView cmd = new CmdGetChlView(this, objParent);
      cmd.Cmd.DevType = (Byte)devType;
      cmd.Cmd.DevID = sDevID;
      // Goes through the per-device queue, so the request waits behind any command still pending
      // for the same device.
      this.SaveCmd(devType, sDevID, cmd);
    }
  }
}
