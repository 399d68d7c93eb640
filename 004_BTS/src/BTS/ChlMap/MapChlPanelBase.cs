/*
 * Holds the target of a channel mapping as three plain IDs: the unit, the channel and the
 * auxiliary channel that a source channel is mapped onto. MapNodeChl keeps instances in its
 * single-target and list-target slots.
 */
using System.Windows.Forms;

namespace BTS.ChlMap
{
    /// <summary>
    /// 需要做通道映射的子通道控件的基类,把共用相关的都放到此类中
    /// </summary>
    public class MapChlPanelBase
    {
        /// <summary>
        /// All three IDs start at 0 until set, and the setters accept any value without checking
        /// it.
        /// </summary>
        private uint _mapUnitID;///<对应的映射通道所在的单元ID
        private uint _mapChlID;///<对应的映射通道的ID
        private uint _mapAuxChlID;///<对应的映射通道的附属通道的ID

        #region Public
        /// <summary>
        /// 对应的映射通道所在的单元ID
        /// </summary>
        public uint MapUnitID
        {
            set
            {
                _mapUnitID = value;
            }
            get
            {
                return _mapUnitID;
            }
        }
        /// <summary>
        /// 对应的映射通道的ID
        /// </summary>
        public uint MapChlID
        {
            set
            {
                _mapChlID = value;
            }
            get
            {
                return _mapChlID;
            }
        }
        /// <summary>
        /// 对应的映射通道的附属通道的ID
        /// </summary>
        public uint MapAuxChlID
        {
            set
            {
                _mapAuxChlID = value;
            }
            get
            {
                return _mapAuxChlID;
            }
        }

        #endregion
    }
}
