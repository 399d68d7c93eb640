/*
 * Exposes Zwj device details from a DeviceTreeNode for a side bar, returning null for every
 * node-derived field when the node is not of type ZWJ so the view shows blanks. The node-derived
 * properties are read live from _node and have no setters of their own. The model announces them
 * when Node is replaced, or when Refresh or RefrehsHardware flips a tag bool whose setter raises
 * notices for the dependent properties. Refresh covers every field, SerialNo included, while
 * RefrehsHardware covers only CPU, memory and disk. SerialNo is stored separately and set by
 * callers.
 */
using System;
using WpfCommon.Models;

using System.ComponentModel;
using WpfCommon;

namespace WpfBTS.Models
{
    public class SideBarZwjInfoModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts with a fresh node so the getters have an object to read before Node is first
        /// assigned.
        /// </summary>
        private DeviceTreeNode _node = new DeviceTreeNode();
        private string _serialNo;
        private bool _refreshTag;
        private bool _refreshTagHardware;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public DeviceTreeNode Node
        {
            get => _node;
            set
            {
                // Replacing the node invalidates every value read from it, so all of them are
                // announced; SerialNo is not, because it does not come from the node.
                if (Equals(_node, value))
                    return;

                _node = value;
                RaisePropertyChanged("DevID");
                RaisePropertyChanged("Guid");
                RaisePropertyChanged("Ver");
                RaisePropertyChanged("CpuRate");
                RaisePropertyChanged("MemoryInfo");
                RaisePropertyChanged("DiskInfo");
                RaisePropertyChanged("Node");
            }
        }

        public string DevID
        {
            get => _node.NodeType != DeviceTreeNodeType.ZWJ ? null : _node.DevID.ToString();
        }

        public string Guid
        {
            get => _node.NodeType != DeviceTreeNodeType.ZWJ ? null : _node.SnGuid;
        }

        public string Ver
        {
            get => _node.NodeType != DeviceTreeNodeType.ZWJ ? null : _node.ZwjVer;
        }

        public string SerialNo
        {
            get => _serialNo;
            set
            {
                if (string.Equals(_serialNo, value, System.StringComparison.Ordinal))
                    return;

                _serialNo = value;
                RaisePropertyChanged("SerialNo");
            }
        }

        public string CpuRate
        {
            get
            {
                if (_node.NodeType != DeviceTreeNodeType.ZWJ)
                    return null;
                // A value such as "35" is shown as "35%"; a blank or null value gives null rather
                // than a bare "%".
                return !string.IsNullOrWhiteSpace(_node.ZwjCpuRate) ? _node.ZwjCpuRate + '%' : null;
            }
        }

        public string MemoryInfo
        {
            get
            {
                if (_node.NodeType != DeviceTreeNodeType.ZWJ)
                    return null;
                return !string.IsNullOrWhiteSpace(_node.ZwjMemoryInfo) ? _node.ZwjMemoryInfo : null;
            }
        }

        public string DiskInfo
        {
            get
            {
                if (_node.NodeType != DeviceTreeNodeType.ZWJ)
                    return null;
                string diskInfo = string.Empty;
                // Joins the disk entries one per line, e.g. {"C: 10G", "D: 20G"} becomes "C:
                // 10G\nD: 20G". The TrimEnd drops the trailing separator, and an empty list gives
                // null.
                foreach (string str in _node.ZwjDiskInfo)
                {
                    diskInfo = diskInfo + str + "\n";
                }

                diskInfo = diskInfo.TrimEnd('\n');
                return string.IsNullOrWhiteSpace(diskInfo) ? null : diskInfo;
            }
        }

        public bool RefreshTag
        {
            get => _refreshTag;
            set
            {
                // The tag's value has no meaning of its own; only the fact that it changed
                // triggers the notices.
                if (_refreshTag == value)
                    return;
                _refreshTag = value;
                RaisePropertyChanged("DevID");
                RaisePropertyChanged("Guid");
                RaisePropertyChanged("Ver");
                RaisePropertyChanged("SerialNo");
                RaisePropertyChanged("CpuRate");
                RaisePropertyChanged("MemoryInfo");
                RaisePropertyChanged("DiskInfo");
                RaisePropertyChanged("RefreshTag");
            }
        }

        public bool RefreshTagHardware
        {
            get => _refreshTagHardware;
            set
            {
                if (_refreshTagHardware == value)
                    return;
                _refreshTagHardware = value;
                RaisePropertyChanged("CpuRate");
                RaisePropertyChanged("MemoryInfo");
                RaisePropertyChanged("DiskInfo");
                RaisePropertyChanged("RefreshTagHardware");
            }
        }

        public void Refresh()
        {
            // Toggling always makes the new value differ from the old, so the setter's equality
            // guard never swallows the notices.
            RefreshTag = !RefreshTag;
        }

        public void RefrehsHardware()
        {
            // Same toggle trick as Refresh, limited to the hardware figures that change often.
            RefreshTagHardware = !RefreshTagHardware;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
