using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Common.Nda;

namespace Common
{
    public partial class SystemDA
    {
        /// <summary>
        /// The units a super capacitor's capacitance is shown in.
        /// </summary>
        public enum SupCapType
        {
            F = 0,
            mF = 1,
            uF = 2,
        }

        /// <summary>
        /// How cycles are counted where neither the file nor its device type has its own setting.
        /// </summary>
        [IniConventionalAttributes]
        public SysCycleMode CycleMode { get; set; } = new SysCycleMode();

        /// <summary>
        /// How cycles are counted for the channels of one device type (key: DevTypeKey).
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, SysCycleMode> DicCycleMode { get; set; } = new Dictionary<string, SysCycleMode>();

        /// <summary>
        /// The cycle the attenuation rate is taken against where the file has no setting.
        /// </summary>
        [IniConventionalAttributes]
        public int AttCycleID { get; set; } = 1;

        /// <summary>
        /// The font the data grids and the curves' titles are drawn in.
        /// </summary>
        [IniConventionalAttributes]
        public Font DisplayFont { get; set; } = new Font(FontFamily.GenericSansSerif, 9f);

        /// <summary>The cycle, step and record columns shown.</summary>
        [IniConventionalAttributes]
        public List<Curve.AxisType> ListCycleDisplay { get; set; } = new List<Curve.AxisType>();

        [IniConventionalAttributes]
        public List<Curve.AxisType> ListStepDisplay { get; set; } = new List<Curve.AxisType>();

        [IniConventionalAttributes]
        public List<Curve.AxisType> ListDetailDisplay { get; set; } = new List<Curve.AxisType>();

        /// <summary>The cycle, step and record columns in the order the user left them.</summary>
        [IniConventionalAttributes]
        public List<Curve.AxisType> ListAllCycleDisplay { get; set; } = new List<Curve.AxisType>();

        [IniConventionalAttributes]
        public List<Curve.AxisType> ListAllStepDisplay { get; set; } = new List<Curve.AxisType>();

        [IniConventionalAttributes]
        public List<Curve.AxisType> ListAllDetailDisplay { get; set; } = new List<Curve.AxisType>();

        /// <summary>
        /// Bus signal, SMBUS, custom variable and 9-series parameter columns (each a list of names,
        /// the column's path) in the order the user left them, and those the user hid.
        /// </summary>
        [IniConventionalAttributes]
        public List<string[]> ListAllDbcSignal { get; set; } = new List<string[]>();

        [IniConventionalAttributes]
        public List<string[]> ListAllSmbusData { get; set; } = new List<string[]>();

        [IniConventionalAttributes]
        public List<string[]> ListAllCustomVarData { get; set; } = new List<string[]>();

        [IniConventionalAttributes]
        public List<string[]> ListAllDfParam9 { get; set; } = new List<string[]>();

        [IniConventionalAttributes]
        public List<string[]> ListHideDbcSignal { get; set; } = new List<string[]>();

        [IniConventionalAttributes]
        public List<string[]> ListHideSmbusData { get; set; } = new List<string[]>();

        [IniConventionalAttributes]
        public List<string[]> ListHideCustomVarData { get; set; } = new List<string[]>();

        [IniConventionalAttributes]
        public List<string[]> ListHideDfParam9 { get; set; } = new List<string[]>();

        /// <summary>
        /// The plateau voltage (base unit), the range around it and the step it is looked for in.
        /// </summary>
        [IniConventionalAttributes]
        public double PlatVolt { get; set; }

        [IniConventionalAttributes]
        public double PlatVoltRange { get; set; }

        [IniConventionalAttributes]
        public int PlatVoltStepID { get; set; }

        /// <summary>
        /// The lower and upper voltage (base unit) a super capacitor's capacitance is worked out
        /// between, and the units it is shown in.
        /// </summary>
        [IniConventionalAttributes]
        public double SupperCapL { get; set; }

        [IniConventionalAttributes]
        public double SupperCapH { get; set; }

        [IniConventionalAttributes]
        public SupCapType SupCapTypee { get; set; } = SupCapType.F;

        /// <summary>
        /// The key DicCycleMode holds a device type's setting under.
        /// </summary>
        public static string DevTypeKey(DevType.type devType)
        {
            return devType.ToString();
        }

        /// <summary>
        /// How the cycles of chl's data are counted: the file's own setting (ndaxConfig) first,
        /// then the setting of chl's device type, else the system-wide one. A copy is given.
        /// </summary>
        public SysCycleMode GetCycleMode(Channel chl, XmlNdaxConfig ndaxConfig)
        {
            if (null != ndaxConfig)
            {
                return new SysCycleMode { CycleMode = ndaxConfig.CycleMode, AttCycleID = ndaxConfig.AttCycleID };
            }
            SysCycleMode mode;
            if (null != chl && null != DicCycleMode && DicCycleMode.TryGetValue(DevTypeKey(chl.DevType), out mode) && null != mode)
            {
                return mode.Clone();
            }
            SysCycleMode sys = (CycleMode ?? new SysCycleMode()).Clone();
            sys.AttCycleID = AttCycleID;
            return sys;
        }

        /// <summary>
        /// The columns to offer: those of listSaved that listAll still has, in the saved order,
        /// then those of listAll the saved order lacks (columns newer than the saved layout).
        /// </summary>
        public static List<Curve.AxisType> GetAllAxis(IEnumerable<Curve.AxisType> listSaved, IEnumerable<Curve.AxisType> listAll)
        {
            List<Curve.AxisType> all = null == listAll ? new List<Curve.AxisType>() : listAll.ToList();
            List<Curve.AxisType> ret = new List<Curve.AxisType>();
            if (null != listSaved)
            {
                foreach (Curve.AxisType t in listSaved)
                {
                    if (all.Contains(t) && !ret.Contains(t))
                    {
                        ret.Add(t);
                    }
                }
            }
            foreach (Curve.AxisType t in all)
            {
                if (!ret.Contains(t))
                {
                    ret.Add(t);
                }
            }
            return ret;
        }

        /// <summary>
        /// list holds an entry under names: one whose first names are names, in order (a group
        /// counts as hidden when a column under it is).
        /// </summary>
        public static bool Contains(List<string[]> list, string[] names)
        {
            if (null == list || null == names)
            {
                return false;
            }
            foreach (string[] item in list)
            {
                if (null == item || item.Length < names.Length)
                {
                    continue;
                }
                bool same = true;
                for (int i = 0; i < names.Length; i++)
                {
                    if (item[i] != names[i])
                    {
                        same = false;
                        break;
                    }
                }
                if (same)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A file's bus signal columns (axis, the column's names, the signal) in the order the
        /// user left them (listSaved, by names): those the saved order holds first, in that
        /// order, then the others in the file's order.
        /// </summary>
        public static List<Tuple<Curve.AxisType, string[], T>> GetDbcDataType<T>(List<string[]> listSaved, List<Tuple<Curve.AxisType, string[], T>> list)
        {
            return OrderByNames(listSaved, list);
        }

        /// <summary>As GetDbcDataType, for the SMBUS bit columns.</summary>
        public static List<Tuple<Curve.AxisType, string[], T>> GetSmbusDataType<T>(List<string[]> listSaved, List<Tuple<Curve.AxisType, string[], T>> list)
        {
            return OrderByNames(listSaved, list);
        }

        /// <summary>As GetDbcDataType, for the custom variable columns.</summary>
        public static List<Tuple<Curve.AxisType, string[], T>> GetCustomVarDataType<T>(List<string[]> listSaved, List<Tuple<Curve.AxisType, string[], T>> list)
        {
            return OrderByNames(listSaved, list);
        }

        /// <summary>As GetDbcDataType, for the 9-series parameter columns.</summary>
        public static List<Tuple<Curve.AxisType, string[], T>> GetDfParamDataType<T>(List<string[]> listSaved, List<Tuple<Curve.AxisType, string[], T>> list)
        {
            return OrderByNames(listSaved, list);
        }

        static List<Tuple<Curve.AxisType, string[], T>> OrderByNames<T>(List<string[]> listSaved, List<Tuple<Curve.AxisType, string[], T>> list)
        {
            List<Tuple<Curve.AxisType, string[], T>> rest = null == list ? new List<Tuple<Curve.AxisType, string[], T>>() : new List<Tuple<Curve.AxisType, string[], T>>(list);
            List<Tuple<Curve.AxisType, string[], T>> ret = new List<Tuple<Curve.AxisType, string[], T>>();
            if (null != listSaved)
            {
                foreach (string[] names in listSaved)
                {
                    int index = rest.FindIndex(item => null != item.Item2 && null != names && item.Item2.SequenceEqual(names));
                    if (index >= 0)
                    {
                        ret.Add(rest[index]);
                        rest.RemoveAt(index);
                    }
                }
            }
            ret.AddRange(rest);
            return ret;
        }
    }
}
