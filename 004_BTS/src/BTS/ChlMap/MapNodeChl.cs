/*
 * A source channel that can be mapped onto target channel panels. It is either an ordinary
 * channel, identified by its type, its lower-machine ID and an optional type index, or a
 * super-table channel, identified by device type, device, unit and channel, with those four packed
 * into one numeric ID. The mapping state is kept in three places: a single target, a list of
 * targets for combined channels, and a flag for a mapping held by another combined device. IsMaped
 * combines all three. ToString, RealChlIDStr and ChlTypeStr produce the display text.
 */
using System.Collections.Generic;
using Common;
using Common.Resource;

namespace BTS.ChlMap
{
    /// <summary>
    /// 要被映射的通道,该类现在做了两个功能:
    /// 1、普通通道的映射,此类作用是代替了原来的NewData.Channel类通过一个uint型的值确定主附和样本盒ID的功能,以及获取映射通道的功能,该类帮助实现映射有待优化,已知存在的问题是:普通通道及每个附属通道应该是一一映射的,也就是说普通通道只给指定一个映射通道,它的每个附属通道都应该只有一个对应的映射通道,只是附属通道之间进行映射。
    /// 2、合并通道的情况,合并造成通道类型增多,高斯,统一等,它们的映射关系也不一样了,这里暂时没有完全优化好
    /// </summary>
    public class MapNodeChl
    {
        private uint _realChlID;//实际通道的ID
        private ChlType.type _channelType = ChlType.type.MAINCHL;//某通道的类型(普通,热电偶,多静负载电压,电阻,辅抽气压力,辅抽气，高斯等)
        private int _typeID;//EMP高斯通道对应的样本盒ID从1~16的一个值，正序
        private List<MapChlPanelBase> _listMapChl = new List<MapChlPanelBase>();//映射的目标通道列表,如果这里有多个值,则表示映射的是合并通道
        private MapChlPanelBase _mapChl;//映射的目标通道,如果映射为普通通道,则点动的时候使用此值正常起动通道
        private bool _isSupperMap;///<如果是超表模式则此为true,记录实际的这个通道对应的真实设备类型,每个设备ID,单元ID及通道ID都分别指定为唯一则为超表模式,没有被合并的设备此项永远为false,到时候需要知道是电池通道还是步进电机设备端口
        private DevType.type _supperMapRealDevType;///<如果是超表模式则此为true,记录实际的这个通道对应的真实设备类型
        private uint _supperMapRealDevID;///<如果是超表模式则此为true,记录实际的这个通道对应的真实设备号
        private uint _supperMapRealUnitID;///<如果是超表模式则此为true,记录实际的这个通道对应的真实单元号
        private uint _supperMapRealChlID;///<如果是超表模式则此为true,记录实际的这个通道对应的真实通道号
        private bool _isMapedInOtherCombDev = false;///<此通道是否已经映射到您在创建的合并设备中的通道中了,相当于原来的IsMaped()方法

        #region 构造
        /// <summary>
        /// An ordinary channel: _isSupperMap stays false, the super-table fields keep their
        /// defaults, and _typeID stays 0.
        /// </summary>
        public MapNodeChl(ChlType.type chlType, uint realChlID)
        {
            _channelType = chlType;
            _realChlID = realChlID;
        }

        /// <summary>
        /// Used for typed channels whose display text adds a per-type index, which is stored in
        /// _typeID.
        /// </summary>
        public MapNodeChl(ChlType.type chlType, uint realChlID, int nTypeID)
        {
            _channelType = chlType;
            _realChlID = realChlID;
            _typeID = nTypeID;
        }

        /// <summary>
        /// 超表的通道
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="devID"></param>
        /// <param name="unitID"></param>
        /// <param name="chlID"></param>
        public MapNodeChl(DevType.type devType, uint devID, uint unitID, uint chlID)
        {
            _supperMapRealDevType = devType;
            _supperMapRealDevID = devID;
            _supperMapRealUnitID = unitID;
            _supperMapRealChlID = chlID;
            _isSupperMap = true;
            // A super-table channel is always recorded as a main channel, whatever its device
            // type.
            _channelType = ChlType.type.MAINCHL;
            // The packed value gives the super-table channel a numeric ID as well, so code that
            // only reads RealChlID can still tell channels apart.
            _realChlID = MapNodeChl.SupperMapToRealChlID(devType, devID, unitID, chlID);
        }

        /// <summary>
        /// A super-table channel from a channel's displayed unit and channel numbers (Channel.UnitIDDisplay,
        /// ChlIDDisplay), as the main frame's combined-device windows list them.
        /// </summary>
        public MapNodeChl(DevType.type devType, uint devID, int unitID, int chlID)
            : this(devType, devID, (uint)unitID, (uint)chlID)
        {
        }

        /// <summary>
        /// 超表设备类型的转换
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="devID"></param>
        /// <param name="unitID"></param>
        /// <param name="chlID"></param>
        /// <returns></returns>
        public static uint SupperMapToRealChlID(DevType.type devType, uint devID, uint unitID, uint chlID)
        {
            // Each part fills its own decimal digit range. For example, devType 2, devID 3, unit 4
            // and channel 5 give 5 + 400 + 300000 + 200000000 = 200300405. The parts stay separate
            // only while chlID < 100, unitID < 1000 and devID < 1000; larger values run into the
            // next field.
            return chlID + unitID * 100 + devID * 100000 + (uint)devType*100000000;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 获取通道类型的字符串
        /// </summary>
        /// <returns></returns>
        public string ChlTypeStr()
        {
            string strChlType = string.Empty;
            // This relies on the numeric order of the enum: every type placed after
            // TOTAL_AUXILIARY is shown with two leading spaces, its type name and _typeID, for
            // example the name followed by 3.
            if (_channelType > ChlType.type.TOTAL_AUXILIARY)
            {
                strChlType = "  " + ChlType.Text(_channelType) + _typeID.ToString();
            }
            else if (_channelType == ChlType.type.MAINCHL)
            {
                strChlType = Resource.mainChl;
            }
            else
            {
                // Any other non-main type, meaning the auxiliary ones, gets the auxiliary prefix
                // in front of its type name.
                strChlType = Resource.auxChl + ChlType.Text(_channelType);
            }
            return strChlType;
        }

        public override string ToString()
        {
            // Both forms begin with five spaces for indented list display. With device 3, unit 4
            // and channel 5 the result is "     3-4-5"; an ordinary channel 12 gives "     12".
            if (_isSupperMap)//超表模式显示设备,单元及通道
                return string.Format("     {0}-{1}-{2}", _supperMapRealDevID, _supperMapRealUnitID, _supperMapRealChlID);
            else
                return string.Format("     {0}", _realChlID);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 该通道是否已经映射过了，具体去看_mapChl是否为空
        /// </summary>
        public bool IsMaped
        {
            get
            {
                // A mapping inside another combined device counts as mapped, even when this node
                // has no targets of its own.
                if (_isMapedInOtherCombDev)
                    return true;
                else if (_mapChl == null && _listMapChl.Count == 0)
                    return false;
                else
                {
                    // Reached when there is a single target, a non-empty target list, or both.
                    return true;
                }
            }
        }
        /// <summary>
        /// 实际下位机通道的ID
        /// </summary>
        public uint RealChlID
        {
            get { return _realChlID; }
        }

        /// <summary>
        /// 超表模式显示出来的ID
        /// </summary>
        public string RealChlIDStr
        {
            get
            {
                // Uses the same format as ToString but without the leading padding, for places
                // that need the bare ID.
                if (_isSupperMap)
                    return string.Format("{0}-{1}-{2}", _supperMapRealDevID, _supperMapRealUnitID, _supperMapRealChlID);
                else
                    return _realChlID.ToString();
            }
        }

        /// <summary>
        /// 该通道的类型(高斯通道,静电负载等)
        /// </summary>
        public ChlType.type ChannelType
        {
            get { return _channelType; }
        }

        /// <summary>
        /// EMP高斯通道对应的样本盒ID从1~16的一个值，正序
        /// </summary>
        public int TypeID
        {
            get { return _typeID; }
        }

        /// <summary>
        /// 映射通道ID(如果只有一个)
        /// </summary>
        public MapChlPanelBase MapChannel
        {
            get { return _mapChl; }
            set
            {
                _mapChl = value;
            }
        }

        /// <summary>
        /// 映射通道列表
        /// </summary>
        public List<MapChlPanelBase> ListMapChl
        {
            get { return _listMapChl; }
            // Replaces the list reference itself, so the caller's list and this node share later
            // changes.
            set { _listMapChl = value; }
        }

        /// <summary>
        /// 如果是超表模式则此为true,记录实际的这个通道对应的真实设备类型,每个设备ID,单元ID及通道ID都分别指定为唯一则为超表模式,没有被合并的设备此项永远为false
        /// </summary>
        public bool IsSupperMap
        {
            // Only the super-table constructors set this to true, and nothing resets it
            // afterwards.
            get { return _isSupperMap; }
        }
        
        /// <summary>
        /// 如果是超表模式则此为true,记录实际的这个通道对应的真实设备类型
        /// </summary>
        public Common.DevType.type SupperMapRealDevType
        {
            get { return _supperMapRealDevType; }
        }
        /// <summary>
        /// 如果是超表模式则此为true,记录实际的这个通道对应的真实设备ID
        /// </summary>
        public uint SupperMapRealDevID
        {
            get { return _supperMapRealDevID; }
        }
        /// <summary>
        /// 如果是超表模式则此为true,记录实际的这个通道对应的真实单元ID
        /// </summary>
        public uint SupperMapRealUnitID
        {
            get { return _supperMapRealUnitID; }
        }
        /// <summary>
        /// 如果是超表模式则此为true,记录实际的这个通道对应的真实通道ID
        /// </summary>
        public uint SupperMapRealChlID
        {
            get { return _supperMapRealChlID; }
        }
        /// <summary>
        /// 此通道是否已经映射到您在创建的合并设备中的通道中了,相当于原来的IsMaped()方法
        /// </summary>
        public bool IsMapedInOtherCombDev
        {
            get { return _isMapedInOtherCombDev; }
            set { _isMapedInOtherCombDev = value; }
        }
        #endregion
    }
}
