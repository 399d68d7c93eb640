/*
 * Tests SideBarZwjInfoModel, which shows a network module's figures from the DeviceTreeNode set as
 * Node. For a ZWJ node it shows DevID as text, adds a percent sign to the CPU rate and joins the
 * disk lines with newlines. For any other node type its figures are null.
 */
using System.Collections.Generic;
using WpfBTS.Models;
using WpfCommon.Models;
using Xunit;

namespace BTS.Tests
{
    public class WpfSideBarTests
    {
        [Fact]
        public void TheSideBarShowsANetworkModulesFiguresAndNothingForOtherNodes()
        {
            DeviceTreeNode zwj = new DeviceTreeNode();
            zwj.NodeType = DeviceTreeNodeType.ZWJ;
            zwj.DevID = 3;
            zwj.ZwjCpuRate = "37";
            zwj.ZwjDiskInfo = new List<string> { "C: 10G", "D: 20G" };
            SideBarZwjInfoModel sideBar = new SideBarZwjInfoModel();
            sideBar.Node = zwj;

            Assert.Equal("3", sideBar.DevID);
            Assert.Equal("37%", sideBar.CpuRate);
            Assert.Equal("C: 10G\nD: 20G", sideBar.DiskInfo);
            // A blank figure shows nothing rather than a bare sign.
            Assert.Null(sideBar.MemoryInfo);

            DeviceTreeNode device = new DeviceTreeNode();
            device.NodeType = DeviceTreeNodeType.Device;
            device.DevID = 3;
            device.ZwjCpuRate = "37";
            // A Device node with the same DevID and CPU rate clears the figures, so the node type
            // alone decides what the side bar shows.
            sideBar.Node = device;

            Assert.Null(sideBar.DevID);
            Assert.Null(sideBar.CpuRate);
        }
    }
}
