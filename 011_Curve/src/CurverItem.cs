/*
 * Describes one chart: which quantity runs along the x axis, the list of y-axis lines drawn
 * against it, and display switches for the axes, title, background and automatic scale units. Each
 * y line is a CurverLineItem kept in YName. GetText joins the x-axis name and the y-line names
 * into a caption, unless an explicit Text has been set. ToString returns that caption. The class
 * is serializable, so every field here is part of the saved form of a chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using AxisType = Common.Nda.Curve.AxisType;
using UnitIndex = Common.Unit.UnitIndex;

namespace Curve
{
    [Serializable]
    public partial class CurverItem
    {
        /// <summary>
        /// 曲线显示的y名称
        /// </summary>
        private string _text = string.Empty;

        /// <summary>
        /// The property can only be set. A non-blank value replaces the generated caption in
        /// GetText. A blank or whitespace value makes GetText build the caption again.
        /// </summary>
        public string Text
        {
            set { _text = value; }
        }
        /// <summary>
        /// Defaults to a single space rather than an empty string.
        /// </summary>
        private string _tooltip = " ";

        public string Tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value; }
        }



        /// <summary>
        /// x名称
        /// </summary>
        public string XName
        {
            // Nothing is stored for this name. It is worked out from XType on every read, so
            // changing XType also changes the prefix of GetText.
            get { return Common.Nda.Curve.Text(_xType); }
        }

        private AxisType _xType;

        public AxisType XType
        {
            get
            {
                return _xType;
            }
            set
            {
                _xType = value;
            }
        }

        private UnitIndex _unitIndex;

        public UnitIndex UnitIndex
        {
            get
            {
                return _unitIndex;
            }
            set
            {
                _unitIndex = value;
            }
        }

        /// <summary>
        /// 类型_属性_单位
        /// </summary>
        private string _propertyName = string.Empty;


        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
            }
        }
        /// <summary>
        /// 是否可以显示
        /// </summary>
        private bool _isShow = true;

        public bool IsShow
        {
            get
            {
                return this._isShow;
            }
            set { this._isShow = value; }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        private Color _backColor = Color.White;


        public Color BackColor
        {
            get
            {
                return this._backColor;
            }
            set { this._backColor = value; }
        }
        /// <summary>
        /// 属性和单位，第一项是显示名称
        /// </summary>
        private List<CurverLineItem> _yName = new List<CurverLineItem>();


        /// <summary>
        /// The getter hands out the list itself, so callers who add or remove lines change this
        /// chart directly. The setter swaps in a whole new list. A null list would make GetText
        /// throw when it reads Count.
        /// </summary>
        public List<CurverLineItem> YName
        {
            get
            {
                return _yName;
            }
            set
            {
                _yName = value;
            }
        }
        /// <summary>
        /// x坐标显示
        /// </summary>
        private bool _XVisable = true;

        public bool XVisable
        {
            get
            {
                return this._XVisable;
            }
            set { this._XVisable = value; }
        }
        /// <summary>
        /// y1坐标显示
        /// </summary>
        private bool _Y1Visable = true;


        public bool Y1Visable
        {
            get
            {
                return this._Y1Visable;
            }
            set { this._Y1Visable = value; }
        }
        /// <summary>
        /// y2坐标显示
        /// </summary>
        private bool _Y2Visable = true;


        public bool Y2Visable
        {
            get
            {
                return this._Y2Visable;
            }
            set { this._Y2Visable = value; }
        }
        /// <summary>
        /// y3坐标显示
        /// </summary>
        private bool _Y3Visable = true;


        public bool Y3Visable
        {
            get
            {
                return this._Y3Visable;
            }
            set { this._Y3Visable = value; }
        }
        /// <summary>
        /// y4坐标显示
        /// </summary>
        private bool _Y4Visable = true;


        public bool Y4Visable
        {
            get
            {
                return this._Y4Visable;
            }
            set { this._Y4Visable = value; }
        }
        /// <summary>
        /// 标题显示
        /// </summary>
        private bool _TitleVisable = true;


        public bool TitleVisable
        {
            get
            {
                return this._TitleVisable;
            }
            set { this._TitleVisable = value; }
        }
        /// <summary>
        /// 标尺单位自动调整
        /// </summary>
        private bool _ScaleMagAuto = true;


        public bool ScaleMagAuto
        {
            get
            {
                return this._ScaleMagAuto;
            }
            set { this._ScaleMagAuto = value; }
        }

        /// <summary>
        /// Builds "XName-rest". With two or more lines the rest is a braced list of YText values.
        /// With one line it is the line's ParamType text. With no lines it is empty, giving
        /// "XName-".
        /// </summary>
        public string GetText()
        {
            if (!string.IsNullOrWhiteSpace(_text))
            {
                return _text;
            }
            StringBuilder name = new StringBuilder();
            string temp = string.Empty;
            // Example: lines with YText A (AuxID 0), A (AuxID 3) and B give "{A,B},". The trailing
            // comma is then cut, giving "X-{A,B}".
            if (_yName.Count > 1)
            {
                name.Append("{");
                foreach (CurverLineItem y in _yName)
                {
                    string curveName = y.YText;
                    // A line is skipped only when it is an auxiliary line, its AuxID is not 0, and
                    // it repeats the text of the last line that was kept. A skipped line does not
                    // update temp. Equal texts that are not next to each other are all kept.
                    if (y.AuxID != 0 && temp == curveName)
                    {
                        continue;
                    }
                    temp = curveName;
                    name.Append(string.Format("{0},", curveName));
                }
                if (name.Length > 0)
                {
                    // Removes the comma left after the last name, before the closing brace is
                    // added.
                    name.Remove(name.Length - 1, 1);
                }
                name.Append("},");
            }
            else if (_yName.Count == 1)
            {
                // The single-line case names the line by its ParamType text, not by YText. So an
                // auxiliary line here shows the axis-type text rather than its unit text.
                name.Append(string.Format("{0},", Common.Nda.Curve.Text(_yName[0].ParamType)));
            }
            // TrimEnd strips the comma that every branch leaves at the end.
            return string.Format("{0}-{1}", XName, name.ToString().TrimEnd(','));
        }

        /// <summary>
        /// Lets lists and other text displays show the same caption as GetText.
        /// </summary>
        public override string ToString()
        {
            return GetText();
        }
    }
}
