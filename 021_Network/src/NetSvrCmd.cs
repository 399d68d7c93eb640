namespace Network
{
    /// <summary>
    /// Commands to the server. The Plus commands (command byte 127) are numbered from 513; a
    /// reply carries 0x8000 | the command on the wire, and Packet.GetCmdPlusExFromData gives back
    /// the number named here.
    /// </summary>
    public enum NetSvrCmd : ushort
    {
        /// <summary>
        /// Bed (needle bed) control, an extended command with a protobuf payload; reply 0x80C8.
        /// </summary>
        SendBedCtrl = 0xC8,

        TPlusCmdGetDeviceInfo = 513,
        TPlusNotifyRT = 514,
        TPlusCmdStartInfo = 515,
        TPlusCmdSendStep = 516,
        TPlusCmdSendStart = 517,
        TPlusCmdStartConfirm = 518,
        TPlusCmdSendStartRemarkInfo = 519,
        TPlusCmdStop = 520,
        TPlusCmdContinue = 521,
        TPlusCmdJump = 522,
        TPlusCmdClear = 523,
        TPlusCmdGetVersion = 524,
        TPlusCmdSetChlNameMap = 525,
        TPlusCmdPutFile = 526,
        TPlusCmdResetStep = 527,
        TPlusCmdMove = 528,
        TPlusCmdHeartBeat = 529,
        TPlusCmdSendTftpInfo = 530,
        TPlusCmdSetParalDbInfo = 531,
        TPlusCmdReservePause = 532,
        TPlusCmdGetReservePause = 533,
        TPlusCmdSetDevId = 534,
        TPlusCmdRestartZwj = 535,
        TPlusCmdCtrlLight = 536,
        TPlusCmdHisContinue = 537,
        TPlusCmdSendTempMap = 538,
        TPlusCmdGetDevList = 539,
        TPlusCmdGetDevStatue = 540,
        TPlusCmdUpdateDevStatue = 541,
        TPlusCmdDelOnlineDev = 542,
        TPlusCmdSelectDev = 543,
        TPlusCmdUpdateXwjProgress = 544,
        TPlusCmdSetAlarm = 545,
        TPlusCmdVoiceWarmReset = 546,
        TPlusCmdSendSetRtc = 547,
        TPlusCmdSendGlobalPrt = 548,
    }
}
