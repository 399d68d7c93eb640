/*
 * Describes one plotted line in a chart: its parameter type, unit, auxiliary-channel identity,
 * colour and visibility. ParamType decides how the line is named. Auxiliary types are named from
 * their data type. Values in three numbered ranges, starting at RTB, SMBUS_REC_VALUE and VAR_1000,
 * are treated as DBC signals, SMBUS values and custom variables. Any other value goes to
 * Common.Nda.Curve.Text. YText gives the category name, YLabel gives a name for this particular
 * line, and YTextWithUnit adds the unit. Clone copies every field into a new instance.
 */
using System;
using System.Drawing;
using Common;
using Common.Resource;
using AxisType = Common.Nda.Curve.AxisType;
using UnitIndex = Common.Unit.UnitIndex;

namespace Curve
{
    /// <summary>
    /// 单线曲线
    /// </summary>
    [Serializable]
    public class CurverLineItem
    {
        /// <summary>
        /// 曲线显示的y名称
        /// </summary>
        private string _yAxisType = string.Empty;

        /// <summary>
        /// Read by YText, YLabel and YTextWithUnit. Each of them picks its naming branch from this
        /// value.
        /// </summary>
        private AxisType _paramType;

        private string _propertyName = string.Empty;

        /// <summary>
        /// 单位索引
        /// </summary>
        private UnitIndex _unitIndex;

        /// <summary>
        /// 辅助通道id
        /// </summary>
        private int _auxID;
        /// <summary>
        ///辅助通道类型
        /// </summary>
        private int _auxType = 0;
        /// <summary>
        /// 数据项ID
        /// </summary>
        private int _typeID = 0;
        /// <summary>
        /// 辅助数据类型
        /// </summary>
        private AuxDataType.type _auxDataType;
        /// <summary>
        /// 单位
        /// </summary>
        private string _signalUnit = string.Empty;

        /// <summary>
        /// 曲线线条颜色
        /// </summary>
        private Color _color;
        /// <summary>
        /// 是否显示此线条
        /// </summary>
        private bool _isShow;

        public string YAxisType
        {
            get { return _yAxisType; }
            set { _yAxisType = value; }
        }

        public AxisType ParamType
        {
            get
            {
                return _paramType;
            }
            set
            {
                _paramType = value;
            }
        }

        public UnitIndex UnitIndex
        {
            get
            {
                return this._unitIndex;
            }
            set { this._unitIndex = value; }
        }

        public string YText
        {
            get
            {
                // For auxiliary lines the name is the text of the unit that belongs to the data
                // type, not a channel name.
                if (_paramType == AxisType.AUX)
                {
                    return Unit.Text(Common.AuxDataType.UnitType(this._auxDataType));
                }
                else if (_paramType >= AxisType.RTB && (int)_paramType < 199999)
                {
                    return "DBC";
                }
                else if (_paramType >= AxisType.SMBUS_REC_VALUE && (int)_paramType < 299999)
                {
                    return "SMBUS";
                }
                else if (_paramType >= AxisType.VAR_1000 && (int)_paramType < 399999)
                {
                    return Resource.CustomVar;
                }

                return Common.Nda.Curve.Text(_paramType);
            }
        }


        /// <summary>
        /// Unlike YText, this gives a name for the individual line. Inside a range, the base value
        /// returns the enum's own name, and higher values return a prefix followed by the offset
        /// from that base.
        /// </summary>
        public string YLabel
        {
            get
            {
                if (_paramType == AxisType.AUX)
                {
                    // When both the auxiliary channel ID and the data item ID are 0, the label
                    // falls back to a generic auxiliary-channel text with the unit in brackets.
                    if (this._auxID == 0 && this._typeID == 0)
                    {
                        return Resource.auxChl + "[" + Unit.Text(Common.AuxDataType.UnitType(this._auxDataType)) + "]";
                    }
                    return Common.AuxDataType.Text(this._auxDataType, this._auxID, this._typeID);
                }
                else if (_paramType >= AxisType.RTB && (int)_paramType < 199999)
                {
                    if (_paramType == AxisType.RTB)
                    {
                        return _paramType.ToString();
                    }
                    // Example: a ParamType of RTB + 5 gives "DBC5".
                    return "DBC" + ((int)(_paramType - AxisType.RTB)).ToString();
                }
                else if (_paramType >= AxisType.SMBUS_REC_VALUE && (int)_paramType < 299999)
                {
                    if (_paramType == AxisType.SMBUS_REC_VALUE)
                    {
                        return _paramType.ToString();
                    }
                    return "SMBUS" + ((int)(_paramType - AxisType.SMBUS_REC_VALUE)).ToString();
                }
                else if (_paramType >= AxisType.VAR_1000 && (int)_paramType < 399999)
                {
                    if (_paramType == AxisType.VAR_1000)
                    {
                        return _paramType.ToString();
                    }
                    return "Var" + ((int)(_paramType - AxisType.VAR_1000)).ToString();
                }

                return Common.Nda.Curve.Text(_paramType);
            }
        }

        /// <summary>
        /// 属性和单位，第一项是显示名称
        /// </summary>
        public string PropertyName
        {
            get
            {
                return this._propertyName;
            }
            set { this._propertyName = value; }

        }

        /// <summary>
        /// 辅助通道ID
        /// </summary>
        public int AuxID
        {
            get { return this._auxID; }
            set { this._auxID = value; }
        }

        public int AuxType
        {
            get { return this._auxType; }
            set { this._auxType = value; }
        }

        public AuxDataType.type AuxDataType
        {
            get { return this._auxDataType; }
            set { this._auxDataType = value; }
        }

        /// <summary>
        /// 辅助数据项ID
        /// </summary>
        public int TypeID
        {
            get { return this._typeID; }
            set { this._typeID = value; }
        }

        /// <summary>
        /// 线条颜色
        /// </summary>
        public Color ForeColor
        {
            get { return this._color; }
            set { this._color = value; }
        }

        /// <summary>
        /// 是否显示此线条
        /// </summary>
        public bool IsShow
        {
            get { return this._isShow; }
            set { this._isShow = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string SignalUnit
        {
            get { return this._signalUnit; }
            set { this._signalUnit = value; }
        }

        /// <summary>
        /// Builds a new instance and copies all eleven fields through their properties, so the copy
        /// no longer depends on this line. Any field added to the class has to be added here too,
        /// or it will not be copied.
        /// </summary>
        public CurverLineItem Clone()
        {
            return new CurverLineItem
            {
                YAxisType = this.YAxisType,
                ParamType = this.ParamType,
                PropertyName = this.PropertyName,
                UnitIndex = this.UnitIndex,
                AuxID = this.AuxID,
                AuxType = this.AuxType,
                TypeID = this.TypeID,
                AuxDataType = this.AuxDataType,
                ForeColor = this.ForeColor,
                IsShow = this.IsShow,
                SignalUnit = this.SignalUnit
            };
        }

        /// <summary>
        /// Returns the stored YAxisType string, not YText or YLabel, so text displays show whatever
        /// was assigned to that property.
        /// </summary>
        public override string ToString()
        {
            return this.YAxisType;
        }
        /// <summary>
        /// For parameter types from RTB through 399999, this limit included, the unit comes from
        /// SignalUnit. Otherwise it is looked up from UnitIndex. Example: YText A with unit u gives
        /// "A(u)".
        /// </summary>
        public string YTextWithUnit()
        {
            string show;
            string unit = string.Empty;
            if (this.ParamType >= AxisType.RTB && (int)this.ParamType <= 399999)
            {
                unit = this.SignalUnit;
            }
            else
            {
                unit = Unit.GetUnit(this.UnitIndex);
            }
            // When the unit is empty or whitespace, no empty brackets are added and the bare YText
            // is returned.
            if (string.IsNullOrWhiteSpace(unit))
            {
                show = YText;
            }
            else
            {
                show = YText + "(" + unit + ")";
            }
            return show;
        }
    }
}
