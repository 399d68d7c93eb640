/*
 * A WPF DataGrid text column that keeps its data identity (axis value, data type, aux item, rate
 * type, selection, signal and custom-variable info) in one TreeGridColumnParam and exposes it
 * through pass-through properties. Constructors apply a left-aligned header style from application
 * resources when one exists, then fill the parameter object. The static factories work out the
 * rate type from the current step of the loaded data before they construct a column, and they
 * leave the header blank. RefreshTitle then sets the header text from the parameter and sizes the
 * column by measuring text with GetFormattedText and GetFontWidth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BTSDALib;
using Common;
using type = Common.AuxDataType.type;
using RateType = Common.Step.RateType;
using Common.Nda;
using static Common.Nda.Curve;
using static Common.Unit;
using Common.Ndc;
using static Common.Step;

namespace WpfBTSDALib.View.DataView
{
    /// <summary>
    /// 曲线图数据表格列类（支持列属性定制或单选）
    /// </summary>
    public class TreeGridColumnWpf : DataGridTextColumn
    {
        /// <summary>
        /// Kept outside the parameter object; the factory methods set it from strName.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Backing store for nearly every property below; assigning Param replaces all of those
        /// values at once.
        /// </summary>
        private TreeGridColumnParam _param = new TreeGridColumnParam();

        public TreeGridColumnParam Param
        {
            get
            {
                return _param;
            }
            set
            {
                _param = value;
            }
        }

        /// <summary>
        /// Read-only here; it is set only by the constructors or by assigning a new Param.
        /// </summary>
        public AxisType Value { get { return _param.Value; } }
        public DataType DataType { get { return _param.DataType; } set { _param.DataType = value; } }
        public AuxDataTypeItem DataTypeItem { get { return _param.DataTypeItem; } set { _param.DataTypeItem = value; } }
        /// <summary>
        /// Read-only views into the aux item held by the parameter; the constructors write the
        /// item's fields directly.
        /// </summary>
        public long AuxKey { get { return _param.DataTypeItem.AuxKey; } }
        public int AuxID { get { return _param.DataTypeItem.AuxID; } }
        public int AuxType { get { return _param.DataTypeItem.AuxType; } }
        public type AuxDataType { get { return this._param.DataTypeItem.AuxDataTypee; } }
        public int TypeID { get { return _param.DataTypeItem.TypeID; } }
        public bool IsSelected { get { return _param.IsSelected; } set { _param.IsSelected = value; } }
        public DBCSignal DbcInfo { get { return _param.DbcInfo; } set { _param.DbcInfo = value; } }
        public CustomVar ColCustomVar { get { return _param.ColCustomVar; } set { _param.ColCustomVar = value; } }
        public DfParam DfParam9 { get { return _param.DfParam9; } set { _param.DfParam9 = value; } }
        public List<string> ListDataName { get { return _param.ListDataName; } set { _param.ListDataName = value; } }
        public BitRegister SmbusColumn { get { return _param.SmbusColumn; } set { _param.SmbusColumn = value; } }
        public RateType RateType { get { return _param.RateType; } set { _param.RateType = value; } }

        //可见性
        public bool Visible { get { if (this.Visibility == Visibility.Visible) { return true; } else { return false; } } set { if (value) { this.Visibility = Visibility.Visible; } else { this.Visibility = Visibility.Collapsed; } } }

        /// <summary>
        /// 初始化新实例
        /// </summary>
        public TreeGridColumnWpf() 
        {

        }

        /// <summary>
        /// 初始化新实例
        /// </summary>
        public TreeGridColumnWpf(AxisType value, DataType dataType, RateType rateType)
        {
            // The style is applied only when the resource key exists and holds a Style; otherwise
            // the column keeps its default header style.
            ResourceDictionary resource = System.Windows.Application.Current.Resources;
            if ((resource != null) && resource.Contains("DaDataGridColumnHeaderLeftStyle") && resource["DaDataGridColumnHeaderLeftStyle"] is Style)
            {
                this.HeaderStyle = resource["DaDataGridColumnHeaderLeftStyle"] as Style;
            }

            // Only the axis, data type and rate type are set, so the aux item keeps whatever
            // defaults the parameter gives it.
            this._param.Value = value;
            this._param.DataType = dataType;
            this._param.RateType = rateType;
        }

        /// <summary>
        /// 初始化新实例
        /// </summary>
        public TreeGridColumnWpf(AxisType value, DataType dataType, long nAuxKey, type auxDataType, int nMapAuxID, RateType rateType)
        {
            ResourceDictionary resource = System.Windows.Application.Current.Resources;
            if ((resource != null) && resource.Contains("DaDataGridColumnHeaderLeftStyle") && resource["DaDataGridColumnHeaderLeftStyle"] is Style)
            {
                this.HeaderStyle = resource["DaDataGridColumnHeaderLeftStyle"] as Style;
            }

            this._param.Value = value;
            this._param.DataType = dataType;
            // These aux fields, together with the axis value and data type, make up the column's
            // identity as returned by Key.
            this._param.DataTypeItem.AuxKey = nAuxKey;
            this._param.DataTypeItem.AuxDataTypee = auxDataType;
            this._param.DataTypeItem.MapAuxID = nMapAuxID;
            this._param.RateType = rateType;
        }

        /// <summary>
        /// 初始化新实例
        /// </summary>
        public TreeGridColumnWpf(DataType dataType, string strNdfAuxKey, UnitIndex u)
        {
            ResourceDictionary resource = System.Windows.Application.Current.Resources;
            if ((resource != null) && resource.Contains("DaDataGridColumnHeaderLeftStyle") && resource["DaDataGridColumnHeaderLeftStyle"] is Style)
            {
                this.HeaderStyle = resource["DaDataGridColumnHeaderLeftStyle"] as Style;
            }

            // NDF aux columns are fixed to the NDF_AUX_DATA axis and the NDF_CUSTOM_DATA type,
            // with AuxKey and MapAuxID zeroed, so the string key and unit index tell them apart;
            // RateType is not set here.
            this._param.Value = AxisType.NDF_AUX_DATA;
            this._param.DataType = dataType;
            this._param.DataTypeItem.AuxKey = 0;
            this._param.DataTypeItem.AuxDataTypee = type.NDF_CUSTOM_DATA;
            this._param.DataTypeItem.NdfAuxKey = strNdfAuxKey;
            this._param.DataTypeItem.NdfAuxUnitIndex = u;
            this._param.DataTypeItem.MapAuxID = 0;
        }

        /// <summary>
        /// 返回标题文本
        /// </summary>
        /// <param name="sysUnit">系统单位</param>
        public string ToString(Common.SystemUnit sysUnit)
        {
            // Header text depends on the system unit, so it must be rebuilt whenever units change.
            return this._param.ToString(sysUnit);
        }


        /// <summary>
        /// 刷新标题
        /// </summary>
        /// <param name="sysUnit">系统单位</param>
        public void RefreshTitle(Common.SystemUnit sysUnit, string fontName, double dFontHeight, double dSize, SolidColorBrush brushFont, double dFoldSize)
        {
            // The header is set before any sizing; fold columns then take a width from dFoldSize
            // with a floor, e.g. dFoldSize 20 gives INDEX 30, STEP max(50, 40) = 50, and NDR with
            // 40 gives max(70, 80) = 80.
            this.Header = ToString(sysUnit);
            if ((this._param.DataType == DataType.INDEX) && (this._param.Value == AxisType.Fold))//折叠
            {
                this.Width = Math.Max(30, dFoldSize);
                return;
            }
            if ((this._param.DataType == DataType.STEP) && (this._param.Value == AxisType.Fold))//折叠
            {
                this.Width = Math.Max(50, 20 + dFoldSize);
                return;
            }
            if ((this._param.DataType == DataType.NDR) && (this._param.Value == AxisType.Fold))//折叠
            {
                this.Width = Math.Max(70, 40 + dFoldSize);
                return;
            }

            // The width starts as the measured header text plus dFontHeight as padding; an empty
            // header measures 0, leaving just dFontHeight.
            double dWidth = GetFontWidth(GetFormattedText(this.Header.ToString(), fontName, dSize, brushFont)) + dFontHeight;//测试字体宽度
            string strTest = string.Empty;
            // A sample value string is built from a fresh default object per data type, so the
            // width follows the value's display format rather than real data; other data types
            // leave it empty and add only padding.
            if (this._param.DataType == DataType.INDEX)
            {
                strTest = new CycleParam().ToDisplayValueStr(this._param.Value, sysUnit);
            }
            else if (this._param.DataType == DataType.STEP)
            {
                if (this._param.Value == AxisType.STEP_STTP)
                {
                    // The step-type column uses the Finish_CV step-type text as its sample width.
                    strTest = StepType.Text(StepType.type.Finish_CV);
                }
                else
                {
                    strTest = new StepParam().ToDisplayValueStr(this._param.Value, sysUnit);
                }
            }
            else if (this._param.DataType == DataType.NDR)
            {
                strTest = Common.Nda.Curve.ToDisplayValueStr(new NdcFile(), this._param.Value, sysUnit, false, this._param.DataTypeItem.AuxDataTypee
                    , this._param.DataTypeItem.NdcDataType);
            }
            dWidth = Math.Max(dWidth, GetFontWidth(GetFormattedText(strTest, fontName, dSize, brushFont)) + dFontHeight);//测试字体宽度

            // Final width is the wider of header and sample, with a floor of 80; e.g. a header of
            // 60 plus a font height of 14 gives 74, a sample of 50 plus 14 gives 64, so the width
            // is 80.
            dWidth = Math.Max(80, dWidth);
            this.Width = dWidth;
        }

        /// <summary>
        /// 获取字体宽度
        /// </summary>
        public double GetFontWidth(FormattedText formattedText)
        {
            // Returns 0 for a null input or when reading the width throws, so callers always get a
            // number.
            double dWidth = 0; 
            try
            {
                if (formattedText == null)
                {
                    return dWidth; 
                }
                dWidth = formattedText.Width;
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
            return dWidth;
        }


        /// <summary>
        /// 获取字体坐标对象
        /// </summary>
        public FormattedText GetFormattedText(string strText, string strName, double dSize, SolidColorBrush brushFont)
        {
            FormattedText formattedText = null;
            try
            {
                // Blank or whitespace text yields null rather than a measurement, which
                // GetFontWidth turns into a width of 0.
                if (string.IsNullOrWhiteSpace(strText))
                {
                    return formattedText;
                }
                // Measured left to right in the current culture, with a typeface made from the
                // family name alone at size dSize.
                formattedText = new FormattedText(strText, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight
                    , new System.Windows.Media.Typeface(strName), dSize, brushFont);
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
            return formattedText;
        }

        /// <summary>
        /// 每个列依据AxisType值、DataType和nAuxKey确定
        /// </summary>
        public string Key()
        {
            // Passed through to the parameter so that columns with the same parameters give equal
            // keys.
            return _param.Key();
        }

        /// <summary>
        /// 创建新列（不包括辅助数据列）
        /// </summary>
        public static TreeGridColumnWpf NewColumn(BTSData btsData, string strName, AxisType value, DataType dataType)
        {
            // With no file loaded, the rate type defaults to Column_1_s; otherwise it comes from
            // the current step of the data.
            RateType rateType = RateType.Column_1_s;
            if (btsData.File != null)
            {
                Step curStep = btsData.GetStep();
                rateType = btsData.GetRateType(curStep);
            }
            // Only this factory sets CanUserResize explicitly; the header stays empty until
            // RefreshTitle fills it.
            return new TreeGridColumnWpf(value, dataType, rateType) { CanUserResize = true, Header = string.Empty, Name = strName };
        }

        /// <summary>
        /// 创建新列（辅助数据列和NDF_CUSTOM_DATA列）
        /// </summary>
        public static TreeGridColumnWpf NewColumn(BTSData btsData, string strName, AxisType value, DataType dataType, long nAuxKey, type auxDataType, int nMapAuxID)
        {
            // Same rate-type rule as the non-aux factory: the default when no file is loaded, else
            // the current step's rate type.
            RateType rateType = RateType.Column_1_s;
            if (btsData.File != null)
            {
                Step curStep = btsData.GetStep();
                rateType = btsData.GetRateType(curStep);
            }
            return new TreeGridColumnWpf(value, dataType, nAuxKey, auxDataType, nMapAuxID, rateType) { Header = string.Empty, Name = strName };
        }

        /// <summary>
        /// 创建NDF辅助数据列
        /// </summary>
        public static TreeGridColumnWpf NewNdfAuxCol(string strName, AuxDataTypeItem item)
        {
            // Only NdfAuxKey and NdfAuxUnitIndex are taken from the item; no BTSData is used, so
            // the rate type is not worked out from the data.
            return new TreeGridColumnWpf(DataType.NDR, item.NdfAuxKey, item.NdfAuxUnitIndex) { Header = string.Empty, Name = strName };
        }
    }
}
