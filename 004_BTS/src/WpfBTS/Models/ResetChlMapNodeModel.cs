/*
 * Wraps one MapNodeChl as a bindable item for a channel-mapping view, raising PropertyChanged so a
 * WPF view can refresh the shown channel number and icon. The constructor copies the channel type
 * text, channel ID text and mapped flag from the node once. After that, IsMaped and DevType change
 * independently of the node. DisplayRealChlID and ImageSource are worked out on every read, so the
 * setters that feed them also raise change notices under those names.
 */
using System;
using System.ComponentModel;
using Common;

namespace WpfBTS.Models
{
    public class ResetChlMapNodeModel : INotifyPropertyChanged
    {
        private MapNodeChl _nodeMap;
        private bool _isMaped;
        private DevType.type _devType;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public MapNodeChl NodeMap
        {
            get => _nodeMap;
            // Private setter, so only the constructor assigns the node and the wrapped node is
            // fixed for the model's lifetime.
            private set
            {
                if (Equals(_nodeMap, value))
                {
                    return;
                }

                _nodeMap = value;
                RaisePropertyChanged("DisplayRealChlID");
                RaisePropertyChanged("ImageSource");
                RaisePropertyChanged("NodeMap");
            }
        }

        public string ChlTypeStr { get; }
        public string RealChlID { get; }

        /// <summary>
        /// 辅助板换算成逻辑的通道号
        /// </summary>
        public string DisplayRealChlID
        {
            get
            {
                // For 9S devices the ID is renumbered within its auxiliary unit, with each unit
                // spanning 8 IDs in the formula: RealChlID 10 and AuxmapUnitID 2 give 10 + 1 - 8 =
                // 3, shown as "2-3".
                if (Common.DevType.Is9S(DevType))
                {
                    long displayRealChlID = NodeMap.RealChlID + 1 - (NodeMap.AuxmapUnitID - 1) * 8;
                    return NodeMap.AuxmapUnitID + "-" + displayRealChlID;
                }
                return RealChlID;
            }
        }

        public string ImageSource
        {
            get
            {
                // Channels of type ctM get the M icon and all other types get the TU icon,
                // including when NodeMap is null; mapped channels use the gray variant.
                if (NodeMap?.ChannelType == ChlType.type.ctM)
                {
                    return IsMaped ? "pack://application:,,,/Resources/Image/battery_M_gray.png" : "pack://application:,,,/Resources/Image/battery_M.png";
                }

                return IsMaped ? "pack://application:,,,/Resources/Image/battery_TU_gray.png" : "pack://application:,,,/Resources/Image/battery_TU.png";
            }
        }

        public bool IsMaped
        {
            get => _isMaped;
            set
            {
                if (_isMaped == value)
                {
                    return;
                }

                _isMaped = value;
                // The icon depends on IsMaped, so its binding has to be told to re-read as well.
                RaisePropertyChanged("ImageSource");
                RaisePropertyChanged("IsMaped");
            }
        }

        public DevType.type DevType
        {
            get => _devType;
            set
            {
                if (_devType == value)
                {
                    return;
                }

                _devType = value;
                // DisplayRealChlID branches on DevType, so it is announced along with DevType.
                RaisePropertyChanged("DisplayRealChlID");
                RaisePropertyChanged("DevType");
            }
        }

        public ResetChlMapNodeModel(MapNodeChl nodeMap)
        {
            // nodeMap must not be null, because the next lines read its members.
            NodeMap = nodeMap;
            ChlTypeStr = NodeMap.ChlTypeStr();
            RealChlID = NodeMap.RealChlIDStr;
            // Only a snapshot of the node's flag is taken; later changes on the node are not seen
            // unless IsMaped is set again.
            IsMaped = NodeMap.IsMaped;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call makes raising a no-op.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
