/*
 * Builds the calibration channel tree in a WinForms TreeView from the connected clients, and picks
 * a client by server IP. UpdateTreeViewBox walks each client's ZWJ devices, their boxes and each
 * box's logical channels. At every level it adds nodes keyed by Name, so repeats merge into
 * existing nodes, and it sets each node's Text from its ToString. UpdateTree also appends the
 * temperature-instrument and DirectlyConnectMultNode branches from config. UpdateTreeForAclass
 * skips more box types and removes top-level nodes that end up empty.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows.Forms;

using Network;
using Common;

using Common.Cail;
using Common.Log;
using Common.Resource;
using DorveMex.BLL;

namespace DorveMex.Methods
{
    public class CaliMethodsEx
    {
        public class ClientSelect
        {
            /// <summary>
            /// Returns the first client whose SvrIP equals the given IP; when none matches it
            /// throws a general Exception naming the IP, so callers must catch it.
            /// </summary>
            public static Client GetClient(List<Client> listClient, string strSvrIP)
            {
                var e = listClient.Where(f => f.SvrIP == strSvrIP);
                if (e.Count() > 0)
                {
                    return e.ToList()[0];
                }
                throw new Exception(string.Format("没有找到服务器:{0}", strSvrIP));
            }
        }

        public class UpdateTreeViewBox
        {
            private List<Client> _listClient;
            private TreeView _tvBox;
            private CaliSystemConfig _configCali;
            /// <summary>
            /// Keeps references to the shared client list, the target TreeView and the config; the
            /// update methods read them on each call, so later changes show on the next rebuild.
            /// </summary>
            public UpdateTreeViewBox(List<Client> listClient, TreeView tvBox, CaliSystemConfig nwcaliConfig)
            {
                _configCali = nwcaliConfig;
                _listClient = listClient;
                _tvBox = tvBox;
            }

            /// <summary>
            /// Rebuilds the whole tree from scratch; nodes from an earlier build are removed and
            /// new ones created.
            /// </summary>
            public void UpdateTree()
            {
                _tvBox.Nodes.Clear();

                foreach (Client client in _listClient)
                {
                    List<Device> listDev = client.LookForAllDev(DevType.type.ZWJ);
                    if (listDev == null) continue;

                    foreach (Device dev in listDev)
                    {
                        // Devices with the loopback address or no IP are left out; the IP is also
                        // the device node's key, and a blank key is never matched by FindNode.
                        if (dev.IP == "127.0.0.1" || string.IsNullOrWhiteSpace(dev.IP)) { continue; }
                        // When bOnlySpeciZwjIP is set, only devices whose IP appears in listZwjIP
                        // are shown.
                        if (_configCali.bOnlySpeciZwjIP && !_configCali.listZwjIP.Contains(dev.IP)) continue;

                        // Devices from different clients with the same IP share one node, and
                        // their boxes merge under it.
                        TreeNode zwjNode = AddZWJDeviceNode(dev);

                        foreach (CailBox box in client.LookForBox(dev.DevType, dev.DevID))
                        {
                            // AIO boxes get no node; every other box shows all LogicChannelNum
                            // channels, indexed from 0.
                            if (box.boxType == CailEnum.BoxType.AIO) continue;

                            TreeNode boxNode = AddXWJBoxIDNode(zwjNode, box);

                            for (int chlIndex = 0; chlIndex < box.LogicChannelNum; chlIndex++)
                            {
                                CaliChannel caliChl = client.GetCailChannel(box, chlIndex);
                                AddXWJChlNode(boxNode, caliChl);
                            }

                        }

                    }
                }

                // The instrument branches come after the device nodes and are added even when
                // their IP lists are empty.
                TreeNode tempInstrumentNode = new TemperatureInstrumentNode();
                tempInstrumentNode.Text = tempInstrumentNode.ToString();
                _tvBox.Nodes.Add(tempInstrumentNode);
                foreach (var item in _configCali.listOKTempIP)
                {
                    TreeNode nodeIP = new ConTempIPNode(item);
                    nodeIP.Text = nodeIP.ToString();
                    tempInstrumentNode.Nodes.Add(nodeIP);
                }

                TreeNode MultInstrumentNode = new DirectlyConnectMultNode();
                MultInstrumentNode.Text = MultInstrumentNode.ToString();
                _tvBox.Nodes.Add(MultInstrumentNode);
                foreach (var item in _configCali.listOKMultIP)
                {
                    TreeNode nodeIP = new ConMultIPNode(item);
                    nodeIP.Text = nodeIP.ToString();
                    MultInstrumentNode.Nodes.Add(nodeIP);
                }

                _tvBox.Update();
                _tvBox.ExpandAll();
            }

            /// <summary>
            /// Same walk as UpdateTree, but it also skips DTa and DTb boxes and adds no instrument
            /// branches.
            /// </summary>
            public void UpdateTreeForAclass()
            {
                _tvBox.Nodes.Clear();

                foreach (Client client in _listClient)
                {
                    List<Device> listDev = client.LookForAllDev(DevType.type.ZWJ);
                    if (listDev == null) continue;

                    foreach (Device dev in listDev)
                    {
                        if (dev.IP == "127.0.0.1" || string.IsNullOrWhiteSpace(dev.IP)) { continue; }
                        if (_configCali.bOnlySpeciZwjIP && !_configCali.listZwjIP.Contains(dev.IP)) continue;
                       
                        TreeNode zwjNode = AddZWJDeviceNode(dev);

                        foreach (CailBox box in client.LookForBox(dev.DevType, dev.DevID))
                        {
                            if (box.boxType == CailEnum.BoxType.AIO 
                                || box.boxType == CailEnum.BoxType.DTa
                                || box.boxType == CailEnum.BoxType.DTb
                                ) continue;

                            TreeNode boxNode = AddXWJBoxIDNode(zwjNode, box);

                            for (int chlIndex = 0; chlIndex < box.LogicChannelNum; chlIndex++)
                            {
                                CaliChannel caliChl = client.GetCailChannel(box, chlIndex);
                                AddXWJChlNode(boxNode, caliChl);
                            }

                        }

                    }
                }

                // Walks backwards so removing a node does not shift the ones still to be checked;
                // a device whose boxes were all skipped is childless and is removed here, whereas
                // UpdateTree keeps such nodes.
                for (int i = _tvBox.Nodes.Count - 1; i >= 0; i--)
                {
                    TreeNode item = _tvBox.Nodes[i];
                    if (item == null) continue;
                    if (item.Nodes.Count == 0)
                    {
                        _tvBox.Nodes.Remove(item);
                    }
                }

                _tvBox.Update();
                _tvBox.ExpandAll();
            }

            /// <summary>
            /// Refreshes every node's Text from its ToString without rebuilding, so changed box or
            /// channel state shows in place.
            /// </summary>
            public void tvBoxUpdate()
            {
                UpdateTostring(_tvBox.Nodes);
            }
            /// <summary>
            /// Recurses depth-first through all levels of the tree.
            /// </summary>
            private void UpdateTostring(TreeNodeCollection Nodes)
            {
                foreach (TreeNode node in Nodes)
                {
                    node.Text = node.ToString();
                    if (node.Nodes.Count > 0)
                    {
                        UpdateTostring(node.Nodes);
                    }
                }
            }
            /// <summary>
            /// Finds or creates the top-level node keyed by device IP, and refreshes its Text in
            /// both cases.
            /// </summary>
            private TreeNode AddZWJDeviceNode(Device dev)
            {
                //找父节点的孩子
                TreeNodeCollection Nodes = _tvBox.Nodes;
                string strName = dev.IP;//机箱IP
                TreeNode zwjNode = FindNode(Nodes, strName);

                if (zwjNode == null)//没有就创建
                {
                    zwjNode = new DevNode(dev);//机箱节点
                    zwjNode.Name = strName;
                    Nodes.Add(zwjNode);
                }

                zwjNode.Text = zwjNode.ToString();

                return zwjNode;
            }


            /// <summary>
            /// Box nodes are keyed by xwjID within one device node, so the same ID under two
            /// devices gives two separate nodes.
            /// </summary>
            private TreeNode AddXWJBoxIDNode(TreeNode zwjNode, CailBox box)
            {
                //找父节点的孩子
                TreeNodeCollection Nodes = zwjNode.Nodes;
                string strName = box.xwjID.ToString();
                TreeNode boxNode = FindNode(Nodes, strName);

                if (boxNode == null)//没有就创建
                {
                    boxNode = new BoxNode(box);
                    boxNode.Name = strName;
                    Nodes.Add(boxNode);
                }

                boxNode.Text = boxNode.ToString();

                return boxNode;
            }

            /// <summary>
            /// Channel nodes are keyed by ChlID within their box; a repeated ChlID keeps the node
            /// built for the first channel.
            /// </summary>
            private void AddXWJChlNode(TreeNode boxNode, CaliChannel caliChl)
            {
                //找父节点的孩子
                TreeNodeCollection Nodes = boxNode.Nodes;
                string strName = caliChl.ChlID.ToString();
                TreeNode chlNode = FindNode(Nodes, strName);

                if (chlNode == null)//没有就创建
                {
                    chlNode = new CaliChlNode(caliChl);
                    chlNode.Name = strName;
                    Nodes.Add(chlNode);
                }

                chlNode.Text = chlNode.ToString();

            }

            /// <summary>
            /// Searches one collection only, not its children, and matches Name exactly. A blank
            /// name, or an exception during the search, gives null, which the callers treat as not
            /// found and answer by creating a new node.
            /// </summary>
            private TreeNode FindNode(TreeNodeCollection Nodes, string strName)
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(strName)) return null;

                    foreach (TreeNode node in Nodes)
                    {
                        if (node.Name == strName)
                        {
                            return node;
                        }

                    }
                }
                catch (Exception ex)
                {
                    LogNC.LogErr("FindNode Exception:" + ex.ToString());
                }

                return null;
            }
        }



    }
}
