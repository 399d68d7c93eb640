/*
 * Decodes a start command. From the list node it reads the DBC_CAN value, one entry per start
 * node, and an optional backup node. Each start entry becomes a Channel with its barcode, paired
 * with the node's text. When a backup node is present, its settings fill a BackupParam with
 * defaults applied. Decode must run after the document has been filled, and callers then read
 * ListChl, CanID and Backup.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
	    <cmd>start</cmd>
	    <list>
            <DBC_CAN></DBC_CAN>
		    <start ip="192.168.0.180" devtype="0" devid="1"  subdevid="0" chlid="1" barcode="ok">363</start>
            <start ip="192.168.0.180" devtype="0" devid="2"  subdevid="0" chlid="1" barcode="ok">363</start>
	    </list>
    </bts>

     协议放到一起。且协议包含了中间层IP  dev_id  sub_dev_id  chl_id*/
    /// <summary>
    /// 启动命令类
    /// </summary>
    public class PacketStart : PacketBase
    {
        /// <summary>
        /// Stays null until a decoded packet contains a backup node. Decode never resets it, so
        /// decoding again without a backup node keeps the earlier settings.
        /// </summary>
        private BackupParam _backup = null;

        public BackupParam Backup
        {
            get { return _backup; }
            set { _backup = value; }
        }
        
        /// <summary>
        /// Reuses the parsed document, so the parameterless Decode can read its start list.
        /// </summary>
        public PacketStart(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStart()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "start";
        }

        List<Tuple<Channel//通道信息
            ,String//试件编号
            >> _listChl = new List<Tuple<Channel, string>>();
        public List<Tuple<Channel, string>> ListChl
        {
            get
            {
                return _listChl;
            }
            set
            {
                _listChl = value;
            }
        }
        /// <summary>
        /// Holds the value read from the DBC_CAN node under list. It starts empty and is
        /// overwritten on every Decode that finds a list node.
        /// </summary>
        string _canID = String.Empty;
        public string CanID
        {
            get
            {
                return _canID;
            }
            set
            {
                _canID = value;
            }
        }
        /// <summary>
        /// Clears ListChl first. If there is no bts root or list node, the list stays empty and
        /// CanID and Backup keep their earlier values.
        /// </summary>
        public void Decode()
        {
            _listChl.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode nodeList = FirstChlNode(nodeRoot, "list");
                if (nodeList != null)
                {
                    // Read once per list, before the start nodes, not per channel.
                    _canID = InnerTextStr(nodeList, "DBC_CAN");
                    for (XmlNode node = FirstChlNode(nodeList, "start"); node != null; node = NextNode(node, "start"))
                    {
                        Channel chlInfo = new Channel();
                        chlInfo.SvrIP = InnerTextStr(node, "ip");
                        chlInfo.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                        chlInfo.DevID = (UInt16)InnerTextInt64(node, "devid");
                        chlInfo.SetDisplayUnitChl((Int32)(Byte)InnerTextInt64(node, "subdevid"), (Int32)InnerTextInt64(node, "chlid"));
                        // The barcode is stored on the Channel, separate from the node text kept
                        // in the tuple.
                        chlInfo.Barcode = InnerTextStr(node, "barcode");
                        // The second tuple item is the start node's inner markup as received, for
                        // example "363" in a node whose text is 363.
                        _listChl.Add(new Tuple<Channel, string>(chlInfo, node.InnerXml));
                    }
                    // Only the first backup node is used. Without one, _backup is left unchanged.
                    XmlNode nodeBackup = FirstChlNode(nodeList, "backup");
                    if (nodeBackup != null)
                    {
                        BackupParam backupParam = new BackupParam();
                        backupParam.BackupDir = InnerTextStr(nodeBackup, "backupdir");
                        backupParam.RemoteDir = InnerTextStr(nodeBackup, "remotedir");
                        backupParam.FileNameType = (Int32)InnerTextInt64(nodeBackup, "filenametype");
                        backupParam.CustomFileName = InnerTextStr(nodeBackup, "customfilename");
                        // Each boolean option is true for any nonzero number, so 1 and 2 both
                        // enable it, and 0 disables it.
                        backupParam.AddTimeWhenRepeat = InnerTextInt64(nodeBackup, "addtimewhenrepeat") != 0;
                        backupParam.CreateDirByDate = InnerTextInt64(nodeBackup, "createdirbydate") != 0;
                        backupParam.CreateDirByRemark = InnerTextInt64(nodeBackup, "createdirbyremark") != 0;
                        backupParam.FileType = (int)InnerTextInt64(nodeBackup, "filetype");
                        backupParam.BackupOnTime = InnerTextInt64(nodeBackup, "backupontime") != 0;
                        backupParam.BackupOnTimeInterval = (int)InnerTextInt64(nodeBackup, "backupontimeinterval");
                        // A zero or negative interval falls back to 720 minutes. So a missing
                        // value or -5 both become 720.
                        if (backupParam.BackupOnTimeInterval <= 0)
                        {
                            backupParam.BackupOnTimeInterval = 720;
                        }
                        backupParam.BackupFree = InnerTextInt64(nodeBackup, "backupfree") != 0;
                        this._backup = backupParam;
                    } 
                }
            }
        }
        /// <summary>
        /// Plain holder for the backup settings read from the backup node. It has no logic and no
        /// defaults of its own, since Decode supplies them.
        /// </summary>
        public class BackupParam
        {
            public String BackupDir { get; set; }
            public String RemoteDir { get; set; }
            /// <summary>
            /// 文件命名方式
            /// </summary>
            public Int32 FileNameType { get; set; }
            /// <summary>
            /// 指定文件名
            /// </summary>
            public String CustomFileName { get; set; }
            /// <summary>
            /// 重复时自动+时间
            /// </summary>
            public Boolean AddTimeWhenRepeat { get; set; }
            /// <summary>
            /// 按日期创建文件夹
            /// </summary>
            public Boolean CreateDirByDate { get; set; }
            /// <summary>
            /// 按备注创建文件夹
            /// </summary>
            public Boolean CreateDirByRemark { get; set; }
            /// <summary>
            /// 备份文件类型 0:工步文件
            /// </summary>
            public Int32 FileType { get; set; }
            /// <summary>
            /// 定时发送
            /// </summary>
            public Boolean BackupOnTime { get; set; }
            /// <summary>
            /// 定时发送间隔/min
            /// </summary>
            public Int32 BackupOnTimeInterval { get; set; }
            /// <summary>
            /// 上传未完成数据至中间层
            /// </summary>
            public Boolean BackupFree { get; set; }
        }
    }
}//end namespace
