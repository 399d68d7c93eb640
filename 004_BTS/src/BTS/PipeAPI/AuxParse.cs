/*
 * Encodes and decodes XML command packets that address device channels: device info with server
 * addresses, light, start, channel status, stop, their replies, and a single-channel download
 * request. Each class derives from PacketBase and keeps its data in a list of tuples pairing a
 * Channel with a flag, text or extra numbers. A packet is built in one of two ways. It can take
 * the XmlDoc of a received PacketBase so that Decode fills the lists from the root node. It can
 * also start a fresh document with Cmd set, in which case Encode writes the lists into it and then
 * returns base.Encode(). Decode walks repeating child elements with FirstChlNode and NextNode and
 * reads values under the same names Encode writes with SetAttribute, so a name change must be made
 * on both paths.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Common;
using BTS.DAO;
using BTS.Model;
using BTS.DAO.PG;
using BTS.Model.PG;


namespace BTS.PipeAPI
{
    /// <summary>
    /// Carries a device-info reply: a list of server endpoints under the root's "serverip" element
    /// and a list of channels, each flagged free or not, under its "middle" element.
    /// </summary>
    public class PacketGetDevInfoResp : PacketBase
    {
        /// <summary>
        /// Each entry is an IP string and a port. Decode fills it in document order, and Encode
        /// writes one "server" element per entry.
        /// </summary>
        List<Tuple<string, int>> _listSvr = new List<Tuple<string, int>>();
        public List<Tuple<string, int>> ListSvr
        {
            get { return _listSvr; }
            set { _listSvr = value; }
        }

        /// <summary>
        /// Pairs each Channel with its free flag. On the wire the flag is the text "true" or
        /// "false" inside the "channel" element.
        /// </summary>
        List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        /// <summary>
        /// Takes the XML of a packet already received so that Decode can read it; Cmd is not set
        /// here.
        /// </summary>
        public PacketGetDevInfoResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Starts a fresh document for sending and tags it with the "getdevinfo_resp" command,
        /// ready for the lists to be filled and Encode to be called.
        /// </summary>
        public PacketGetDevInfoResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getdevinfo_resp";
        }

        /// <summary>
        /// Rebuilds both lists from the document. Both are cleared first, so a document without a
        /// root leaves them empty rather than holding results from an earlier call.
        /// </summary>
        public void Decode()
        {
            _listSvr.Clear();
            _listChl.Clear();
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            // Servers come from every "server" child of "serverip", in document order. Their
            // number is found by walking the elements, not from the "count" attribute that Encode
            // writes.
            XmlNode xmlServerIP = FirstChlNode(xmlRoot, "serverip");
            if (xmlServerIP != null)
            {
                XmlNode xmlSvr = FirstChlNode(xmlServerIP, "server");
                while (xmlSvr != null)
                {
                    string strIP = InnerTextStr(xmlSvr, "ip");
                    // The 64-bit value read is narrowed to int with a plain cast before it is
                    // stored as the port.
                    int port = (int)InnerTextInt64(xmlSvr, "port");
                    Tuple<string, int> tp1 = new Tuple<string, int>(strIP, port);
                    _listSvr.Add(tp1);

                    // The loop ends when NextNode returns null for "server".
                    xmlSvr = NextNode(xmlSvr, "server");
                }

                // Channels are read as "channel" elements under the root's "middle" element. A
                // channel whose text is anything other than exactly "true" is treated as not free.
                XmlNode xmlMiddle = FirstChlNode(xmlRoot, "middle");
                xmlSvr = (xmlMiddle != null) ? FirstChlNode(xmlMiddle, "channel") : null;
                while (xmlSvr != null)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(xmlSvr, "ip");
                    // Integer fields are narrowed by plain casts. Under C#'s default unchecked
                    // arithmetic, a devid of 70000 would become 4464 and a subdevid of 300 would
                    // become 44, so out-of-range values are not rejected here.
                    chl.DevType = (DevType.type)InnerTextInt64(xmlSvr, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(xmlSvr, "devid");
                    chl.UnitID = (byte)InnerTextInt64(xmlSvr, "subdevid");
                    // This packet names the channel id "Channelid" with a capital C, while the
                    // other packets use "chlid". Encode writes the same spelling, so both must
                    // change together.
                    chl.ChlID = (int)InnerTextInt64(xmlSvr, "Channelid");
                    // The comparison is exact and case-sensitive on the element's inner XML.
                    // "true" gives true, while "True", " true" or an empty element give false.
                    bool isfree = (xmlSvr.InnerXml == "true") ? true : false;

                    Tuple<Channel, bool> tp1 = new Tuple<Channel, bool>(chl, isfree);
                    _listChl.Add(tp1);

                    xmlSvr = NextNode(xmlSvr, "channel");
                }
            }
        }

        /// <summary>
        /// Writes both lists into the document and then returns base.Encode(). Each container
        /// element gets a "count" attribute equal to its list size, so an empty list still yields
        /// its container with count 0 whenever GetChlNode returns it.
        /// </summary>
        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                // GetChlNode is called with true for each container here and with false for every
                // repeated item below, once per list entry.
                XmlNode xmlServerIP = GetChlNode(_xmlDoc, xmlRoot, "serverip", true);
                if (xmlServerIP != null)
                {
                    SetAttribute(_xmlDoc, xmlServerIP, "count", _listSvr.Count.ToString());
                    foreach (var item in _listSvr)
                    {

                        // Each server entry is written as "ip" and "port" attributes on its own
                        // "server" element.
                        XmlNode xmlSvr = GetChlNode(_xmlDoc, xmlServerIP, "server", false);
                        if (xmlSvr != null)
                        {
                            SetAttribute(_xmlDoc, xmlSvr, "ip", item.Item1);
                            SetAttribute(_xmlDoc, xmlSvr, "port", item.Item2.ToString());
                        }
                    }
                }

                // The variable is reused for the "middle" element that holds the channels.
                xmlServerIP = GetChlNode(_xmlDoc, xmlRoot, "middle", true);
                if (xmlServerIP != null)
                {
                    SetAttribute(_xmlDoc, xmlServerIP, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {

                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlServerIP, "channel", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            // DevType is written as its underlying integer so that Decode can cast
                            // the number back to the enum.
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "Channelid", item.Item1.ChlID.ToString());
                            // The free flag becomes the element's text. Decode maps only "true"
                            // back to true, so the two values round-trip.
                            xmlChl.InnerXml = (item.Item2 == true) ? "true" : "false";
                        }
                    }
                }
            }

            // base.Encode() is called last, after every node for the lists has been added to the
            // document.
            return base.Encode();
        }
    }

    /// <summary>
    /// Light request for a set of channels: one "light" element per channel under the root's
    /// "list", each with a true/false flag as its text.
    /// </summary>
    public class PacketLight : PacketBase
    {
        List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        /// <summary>
        /// Wraps a received packet's XML so that Decode can read the light list from it.
        /// </summary>
        public PacketLight(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Starts a new document for sending, with Cmd set to "light".
        /// </summary>
        public PacketLight()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "light";
        }

        /// <summary>
        /// Clears the list and refills it from the "light" elements. Here the channel id is read
        /// from "chlid", unlike in the device-info reply.
        /// </summary>
        public void Decode()
        {
            _listChl.Clear();
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            XmlNode xmlList = FirstChlNode(xmlRoot, "list");
            if (xmlList != null)
            {
                XmlNode xmlLight = FirstChlNode(xmlList, "light");
                while (xmlLight != null)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(xmlLight, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(xmlLight, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(xmlLight, "devid");
                    chl.UnitID = (byte)InnerTextInt64(xmlLight, "subdevid");
                    chl.ChlID = (int)InnerTextInt64(xmlLight, "chlid");
                    // Only text that is exactly "true" sets the flag; any other content yields
                    // false.
                    bool isfree = (xmlLight.InnerXml == "true") ? true : false;

                    Tuple<Channel, bool> tp1 = new Tuple<Channel, bool>(chl, isfree);
                    _listChl.Add(tp1);

                    xmlLight = NextNode(xmlLight, "light");
                }
            }
        }

        /// <summary>
        /// Writes one "light" element per list entry under "list". The container gets a "count"
        /// attribute equal to the list size.
        /// </summary>
        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                // This call passes only three arguments, whereas the device-info and start packets
                // pass true for their container.
                XmlNode xmlList = GetChlNode(_xmlDoc, xmlRoot, "list");
                if (xmlList != null)
                {
                    SetAttribute(_xmlDoc, xmlList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlList, "light", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "chlid", item.Item1.ChlID.ToString());
                            // Writes the flag as "true" or "false" text, the same two values
                            // Decode recognises.
                            xmlChl.InnerXml = (item.Item2 == true) ? "true" : "false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Reply to a light request, giving for each channel whether lighting worked. Success travels
    /// as the text "ok" rather than "true".
    /// </summary>
    public class PacketLightResp : PacketBase
    {
        //状态true：点亮成功；false：点亮失败
        List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketLightResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketLightResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "light_resp";
        }

        public void Decode()
        {
            _listChl.Clear();
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            XmlNode xmlList = FirstChlNode(xmlRoot, "list");
            if (xmlList != null)
            {
                XmlNode xmlLight = FirstChlNode(xmlList, "light");
                while (xmlLight != null)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(xmlLight, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(xmlLight, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(xmlLight, "devid");
                    chl.UnitID = (byte)InnerTextInt64(xmlLight, "subdevid");
                    chl.ChlID = (int)InnerTextInt64(xmlLight, "chlid");
                    // Only "ok" counts as success, so a reply of "true" decodes as failure.
                    bool isok = (xmlLight.InnerXml == "ok") ? true : false;

                    Tuple<Channel, bool> tp1 = new Tuple<Channel, bool>(chl, isok);
                    _listChl.Add(tp1);

                    xmlLight = NextNode(xmlLight, "light");
                }
            }
        }

        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                XmlNode xmlList = GetChlNode(_xmlDoc, xmlRoot, "list");
                if (xmlList != null)
                {
                    SetAttribute(_xmlDoc, xmlList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlList, "light", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "chlid", item.Item1.ChlID.ToString());
                            // Writes "ok" for success and "false" otherwise, so a decoded list
                            // encodes back to the same flags.
                            xmlChl.InnerXml = (item.Item2 == true) ? "ok" : "false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Start request. It carries a list of channels, each with a barcode and a free-form inner-XML
    /// payload, an optional backup configuration and a "DBC_CAN" value, all under the root's
    /// "list".
    /// </summary>
    public class PacketStart : PacketBase
    {
        /// <summary>
        /// Backup settings sent with a start request. On the wire, booleans travel as "1" or "0"
        /// and integers as decimal text.
        /// </summary>
        public class BackupParam
        {
            public string BackupDir { get; set; }
            public string RemoteDir { get; set; }
            public int FileNameType { get; set; }
            public string CustomFileName { get; set; }
            public bool AddTimeWhenRepeat { get; set; }
            public bool CreateDirByDate { get; set; }
            public int FileType { get; set; }
            public bool BackupOnTime { get; set; }
            public int BackupOnTimeInterval { get; set; }
            public bool BackupFree { get; set; } //空闲备份

            public BackupParam()
            {
            }
        }

        /// <summary>
        /// Stays null unless Decode finds a "backup" element or a caller assigns it. Encode writes
        /// the backup element only when it is set.
        /// </summary>
        BackupParam _backup;
        public BackupParam Backup
        {
            get { return _backup; }
            set { _backup = value; }
        }

        /// <summary>
        /// Pairs each Channel with the raw inner XML of its "start" element, kept as text rather
        /// than parsed into fields.
        /// </summary>
        List<Tuple<Channel, string>> _listChl = new List<Tuple<Channel, string>>();
        public List<Tuple<Channel, string>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        /// <summary>
        /// Starts empty. Decode overwrites it with the "DBC_CAN" value whenever a "list" element
        /// exists.
        /// </summary>
        string _canID = string.Empty;
        public string CanID
        {
            get { return _canID; }
            set { _canID = value; }
        }

        public PacketStart(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStart()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "start";
        }

        /// <summary>
        /// Clears only the channel list. _backup is not reset, so decoding a document without a
        /// "backup" element keeps whatever Backup held before.
        /// </summary>
        public void Decode()
        {
            _listChl.Clear();
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            XmlNode xmlList = FirstChlNode(xmlRoot, "list");
            if (xmlList != null)
            {
                // DBC_CAN is read from the "list" element itself, which is where Encode puts it
                // beside the count.
                _canID = InnerTextStr(xmlList, "DBC_CAN");

                XmlNode xmlStart = FirstChlNode(xmlList, "start");
                while (xmlStart != null)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(xmlStart, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(xmlStart, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(xmlStart, "devid");
                    chl.UnitID = (byte)InnerTextInt64(xmlStart, "subdevid");
                    chl.ChlID = (int)InnerTextInt64(xmlStart, "chlid");
                    // Barcode is the one field the start request carries beyond the usual channel
                    // address.
                    chl.Barcode = InnerTextStr(xmlStart, "barcode");
                    // The element's whole inner XML is kept verbatim as the tuple's string.
                    Tuple<Channel, string> tp1 = new Tuple<Channel, string>(chl, xmlStart.InnerXml);
                    _listChl.Add(tp1);

                    xmlStart = NextNode(xmlStart, "start");
                }

                XmlNode xmlBackup = FirstChlNode(xmlList, "backup");
                if (xmlBackup != null)
                {
                    BackupParam param = new BackupParam();
                    param.BackupDir = InnerTextStr(xmlBackup, "backupdir");
                    param.RemoteDir = InnerTextStr(xmlBackup, "remotedir");
                    param.FileNameType = (int)InnerTextInt64(xmlBackup, "filenametype");
                    param.CustomFileName = InnerTextStr(xmlBackup, "customfilename");
                    // Any nonzero value counts as true, so "2" and "-1" both decode as true.
                    // Encode always writes back "1" or "0".
                    param.AddTimeWhenRepeat = InnerTextInt64(xmlBackup, "addtimewhenrepeat") == 0 ? false : true;
                    param.CreateDirByDate = InnerTextInt64(xmlBackup, "createdirbydate") == 0 ? false : true;
                    param.FileType = (int)InnerTextInt64(xmlBackup, "filetype");
                    param.BackupOnTime = InnerTextInt64(xmlBackup, "backupontime") == 0 ? false : true;
                    param.BackupOnTimeInterval = (int)InnerTextInt64(xmlBackup, "backupontimeinterval");
                    // A missing, zero or negative interval is replaced by 720, so Backup never
                    // holds a non-positive interval straight after Decode. For example, an
                    // interval of -5 decodes to 720.
                    if (param.BackupOnTimeInterval <= 0)
                        param.BackupOnTimeInterval = 720;
                    param.BackupFree = InnerTextInt64(xmlBackup, "backupfree") == 0 ? false : true;
                    _backup = param;
                }
            }
        }

        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                // Passes true for the "list" container, as the device-info reply does for its
                // containers.
                XmlNode xmlList = GetChlNode(_xmlDoc, xmlRoot, "list", true);
                if (xmlList != null)
                {
                    SetAttribute(_xmlDoc, xmlList, "count", _listChl.Count.ToString());

                    // DBC_CAN is written even when it is still the empty string.
                    SetAttribute(_xmlDoc, xmlList, "DBC_CAN", _canID);

                    foreach (var item in _listChl)
                    {
                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlList, "start", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "chlid", item.Item1.ChlID.ToString());
                            // Barcode is written only in this request; the start reply carries no
                            // barcode.
                            SetAttribute(_xmlDoc, xmlChl, "barcode", item.Item1.Barcode);
                            // Assigning InnerXml parses the string as markup, so the stored text
                            // must be a well-formed fragment or XmlDocument throws XmlException.
                            // For example, "12" is accepted, while "a<b" throws.
                            xmlChl.InnerXml = item.Item2;
                        }
                    }

                    // The backup element is added only when a BackupParam has been set, so a
                    // request without one has no "backup" child.
                    if (_backup != null)
                    {
                        XmlNode xmlBackup = GetChlNode(_xmlDoc, xmlList, "backup", true);
                        if (xmlBackup != null)
                        {
                            SetAttribute(_xmlDoc, xmlBackup, "backupdir", _backup.BackupDir);
                            SetAttribute(_xmlDoc, xmlBackup, "remotedir", _backup.RemoteDir);
                            SetAttribute(_xmlDoc, xmlBackup, "filenametype", _backup.FileNameType.ToString());
                            SetAttribute(_xmlDoc, xmlBackup, "customfilename", _backup.CustomFileName);
                            SetAttribute(_xmlDoc, xmlBackup, "addtimewhenrepeat", _backup.AddTimeWhenRepeat ? "1" : "0");
                            SetAttribute(_xmlDoc, xmlBackup, "createdirbydate", _backup.CreateDirByDate ? "1" : "0");
                            SetAttribute(_xmlDoc, xmlBackup, "filetype", _backup.FileType.ToString());
                            SetAttribute(_xmlDoc, xmlBackup, "backupontime", _backup.BackupOnTime ? "1" : "0");
                            // The interval is written exactly as stored. The 720 substitution
                            // happens only on decode, so a zero set by a caller goes out as "0".
                            SetAttribute(_xmlDoc, xmlBackup, "backupontimeinterval", _backup.BackupOnTimeInterval.ToString());
                            SetAttribute(_xmlDoc, xmlBackup, "backupfree", _backup.BackupFree ? "1" : "0");
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Reply to a start request, giving "ok" text for each channel that started and anything else
    /// for one that did not.
    /// </summary>
    public class PacketStartResp : PacketBase
    {
        //状态true：启动成功；false：启动失败
        List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketStartResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStartResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "start_resp";
        }

        public void Decode()
        {
            _listChl.Clear();
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            XmlNode xmlList = FirstChlNode(xmlRoot, "list");
            if (xmlList != null)
            {
                XmlNode xmlStart = FirstChlNode(xmlList, "start");
                while (xmlStart != null)
                {
                    // The flag is read before the channel fields; only the exact text "ok" gives
                    // true.
                    bool isok = (xmlStart.InnerXml == "ok") ? true : false;
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(xmlStart, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(xmlStart, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(xmlStart, "devid");
                    chl.UnitID = (byte)InnerTextInt64(xmlStart, "subdevid");
                    chl.ChlID = (int)InnerTextInt64(xmlStart, "chlid");
                    Tuple<Channel, bool> tp1 = new Tuple<Channel, bool>(chl, isok);
                    _listChl.Add(tp1);

                    xmlStart = NextNode(xmlStart, "start");
                }
            }
        }

        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                XmlNode xmlList = GetChlNode(_xmlDoc, xmlRoot, "list");
                if (xmlList != null)
                {
                    SetAttribute(_xmlDoc, xmlList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlList, "start", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "chlid", item.Item1.ChlID.ToString());
                            // Writes "ok" or "false", matching what Decode recognises.
                            xmlChl.InnerXml = (item.Item2 == true) ? "ok" : "false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Query for channel status, with one "status" element per channel under "list" and the flag as
    /// "true" or "false" text.
    /// </summary>
    public class PacketGetChlStatus : PacketBase
    {
        //状态true：空闲；false：忙
        List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketGetChlStatus(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetChlStatus()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getchlstatus";
        }

        public void Decode()
        {
            _listChl.Clear();
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            XmlNode xmlList = FirstChlNode(xmlRoot, "list");
            if (xmlList != null)
            {
                XmlNode xmlStatus = FirstChlNode(xmlList, "status");
                while (xmlStatus != null)
                {
                    // Only text that is exactly "true" sets the flag; anything else decodes as
                    // false.
                    bool isfree = (xmlStatus.InnerXml == "true") ? true : false;
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(xmlStatus, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(xmlStatus, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(xmlStatus, "devid");
                    chl.UnitID = (byte)InnerTextInt64(xmlStatus, "subdevid");
                    chl.ChlID = (int)InnerTextInt64(xmlStatus, "chlid");
                    Tuple<Channel, bool> tp1 = new Tuple<Channel, bool>(chl, isfree);
                    _listChl.Add(tp1);

                    xmlStatus = NextNode(xmlStatus, "status");
                }
            }
        }

        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                XmlNode xmlList = GetChlNode(_xmlDoc, xmlRoot, "list");
                if (xmlList != null)
                {
                    SetAttribute(_xmlDoc, xmlList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlList, "status", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "chlid", item.Item1.ChlID.ToString());
                            // Writes the flag back as "true" or "false" text inside each "status"
                            // element.
                            xmlChl.InnerXml = (item.Item2 == true) ? "true" : "false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Answer to a status query, built only for sending because it has no Decode. Each entry holds
    /// a Channel, a WorkType and a flag that decides whether the work type is reported.
    /// </summary>
    public class PacketGetChlStatusResp : PacketBase
    {
        /// <summary>
        /// Item2 matters only when Item3 is true, as Encode shows.
        /// </summary>
        List<Tuple<Channel, WorkType.type, bool>> _listChl = new List<Tuple<Channel, WorkType.type, bool>>();
        public List<Tuple<Channel, WorkType.type, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketGetChlStatusResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetChlStatusResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getchlstatus_resp";
        }

        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                XmlNode xmlList = GetChlNode(_xmlDoc, xmlRoot, "list");
                if (xmlList != null)
                {
                    SetAttribute(_xmlDoc, xmlList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlList, "status", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "chlid", item.Item1.ChlID.ToString());
                            // The element text stays "false" when Item3 is false. Otherwise it is
                            // whatever GetWorkType returns for Item2, so Item2 is ignored for
                            // entries whose flag is false.
                            string status = "false";
                            if (item.Item3)
                                status = GetWorkType(item.Item2);
                            // Because this goes through InnerXml, the text from GetWorkType is
                            // parsed as markup rather than stored as plain text.
                            xmlChl.InnerXml = status;
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Stop request, with one "stop" element per channel under "list" and a "true"/"false" text
    /// flag, in the same layout as the light request.
    /// </summary>
    public class PacketStop : PacketBase
    {
        List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketStop(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStop()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "stop";
        }

        public void Decode()
        {
            _listChl.Clear();
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            XmlNode xmlList = FirstChlNode(xmlRoot, "list");
            if (xmlList != null)
            {
                XmlNode xmlStart = FirstChlNode(xmlList, "stop");
                while (xmlStart != null)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(xmlStart, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(xmlStart, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(xmlStart, "devid");
                    chl.UnitID = (byte)InnerTextInt64(xmlStart, "subdevid");
                    chl.ChlID = (int)InnerTextInt64(xmlStart, "chlid");
                    // Only text that is exactly "true" sets the flag; any other text gives false.
                    bool isok = (xmlStart.InnerXml == "true") ? true : false;

                    Tuple<Channel, bool> tp1 = new Tuple<Channel, bool>(chl, isok);
                    _listChl.Add(tp1);

                    xmlStart = NextNode(xmlStart, "stop");
                }
            }
        }

        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                XmlNode xmlList = GetChlNode(_xmlDoc, xmlRoot, "list");
                if (xmlList != null)
                {
                    SetAttribute(_xmlDoc, xmlList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlList, "stop", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "chlid", item.Item1.ChlID.ToString());
                            // Writes the flag as "true" or "false", the pair Decode accepts.
                            xmlChl.InnerXml = (item.Item2 == true) ? "true" : "false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Stop reply; like the start reply, success is the text "ok".
    /// </summary>
    public class PacketStopResp : PacketBase
    {
        List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketStopResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStopResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "stop_resp";
        }

        public void Decode()
        {
            _listChl.Clear();
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            XmlNode xmlList = FirstChlNode(xmlRoot, "list");
            if (xmlList != null)
            {
                XmlNode xmlStop = FirstChlNode(xmlList, "stop");
                while (xmlStop != null)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(xmlStop, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(xmlStop, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(xmlStop, "devid");
                    chl.UnitID = (byte)InnerTextInt64(xmlStop, "subdevid");
                    chl.ChlID = (int)InnerTextInt64(xmlStop, "chlid");
                    // Only "ok" counts as success; "true" or an empty element decode as failure.
                    bool isok = (xmlStop.InnerXml == "ok") ? true : false;

                    Tuple<Channel, bool> tp1 = new Tuple<Channel, bool>(chl, isok);
                    _listChl.Add(tp1);

                    xmlStop = NextNode(xmlStop, "stop");
                }
            }
        }

        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                XmlNode xmlList = GetChlNode(_xmlDoc, xmlRoot, "list");
                if (xmlList != null)
                {
                    SetAttribute(_xmlDoc, xmlList, "count", _listChl.Count.ToString());
                    foreach (var item in _listChl)
                    {
                        XmlNode xmlChl = GetChlNode(_xmlDoc, xmlList, "stop", false);
                        if (xmlChl != null)
                        {
                            SetAttribute(_xmlDoc, xmlChl, "ip", item.Item1.SvrIP);
                            SetAttribute(_xmlDoc, xmlChl, "devtype", ((int)item.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, xmlChl, "devid", item.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "subdevid", item.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, xmlChl, "chlid", item.Item1.ChlID.ToString());
                            // Writes "ok" for success and "false" otherwise, so Decode reads the
                            // same flags back.
                            xmlChl.InnerXml = (item.Item2 == true) ? "ok" : "false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }

    /// <summary>
    /// Request for a slice of stored data from one channel: a start position, a point count capped
    /// at 1000 and an aux id, all read from a single "download" element under the root.
    /// </summary>
    public class PacketDownload : PacketBase
    {
        /// <summary>
        /// Item1 is the channel including its TestID, Item2 the start position, Item3 the count and
        /// Item4 the aux id. It starts as a blank Channel with zeros, so Chl is not null before
        /// Decode runs.
        /// </summary>
        Tuple<Channel, UInt32, UInt32, int> _channel = new Tuple<Channel, UInt32, UInt32, Int32>(new Channel(), 0, 0, 0);
        public Tuple<Channel, UInt32, UInt32, int> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public PacketDownload(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownload()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "download";
        }

        /// <summary>
        /// Builds a new tuple from the "download" element. If the root is missing, the method
        /// returns before assigning and keeps the previous Chl. If only the element is missing, Chl
        /// becomes a blank Channel with all-zero numbers.
        /// </summary>
        public void Decode()
        {
            Channel chl = new Channel();
            UInt32 startpos = 0, count = 0;
            int auxid = 0;
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot == null)
                return;

            XmlNode xmlLight = FirstChlNode(xmlRoot, "download");
            if (xmlLight != null)
            {
                chl.SvrIP = "127.0.0.1";
                chl.DevType = (DevType.type)InnerTextInt64(xmlLight, "devtype");
                chl.DevID = (ushort)InnerTextInt64(xmlLight, "devid");
                chl.UnitID = (byte)InnerTextInt64(xmlLight, "subdevid");
                chl.ChlID = (int)InnerTextInt64(xmlLight, "chlid");
                chl.TestID = (uint)InnerTextInt64(xmlLight, "testid");
                // Casting a negative value to uint wraps, so -1 becomes 4294967295. startpos has
                // no cap after this cast.
                startpos = (uint)InnerTextInt64(xmlLight, "startpos");
                count = (uint)InnerTextInt64(xmlLight, "count");
                // A request over 1000 points is trimmed: a count of 5000 becomes 1000. A negative
                // count wraps to a huge value and is also trimmed to 1000, while 0 passes
                // unchanged.
                if (count > 1000)
                    count = 1000;//一次最多1000个点
                auxid = (int)InnerTextInt64(xmlLight, "auxid");
            }

            _channel = new Tuple<Channel, uint, uint, int>(chl, startpos, count, auxid);
        }

        /// <summary>
        /// Writes the tuple back as attributes of "download". The count is written as held, so a
        /// caller who sets more than 1000 sends that value and only the decoding side trims it.
        /// </summary>
        public override string Encode()
        {
            XmlNode xmlRoot = GetRootNode();
            if (xmlRoot != null)
            {
                XmlNode xmlLight = GetChlNode(_xmlDoc, xmlRoot, "download");
                if (xmlLight != null)
                {
                    SetAttribute(_xmlDoc, xmlLight, "devtype", ((int)_channel.Item1.DevType).ToString());
                    SetAttribute(_xmlDoc, xmlLight, "devid", _channel.Item1.DevID.ToString());
                    SetAttribute(_xmlDoc, xmlLight, "subdevid", _channel.Item1.UnitID.ToString());
                    SetAttribute(_xmlDoc, xmlLight, "chlid", _channel.Item1.ChlID.ToString());
                    // TestID travels as its own attribute and is read back into the Channel by
                    // Decode.
                    SetAttribute(_xmlDoc, xmlLight, "testid", _channel.Item1.TestID.ToString());
                    SetAttribute(_xmlDoc, xmlLight, "startpos", _channel.Item2.ToString());
                    SetAttribute(_xmlDoc, xmlLight, "count", _channel.Item3.ToString());
                    SetAttribute(_xmlDoc, xmlLight, "auxid", _channel.Item4.ToString());
                }
            }

            return base.Encode();
        }
    }
}
