/*
 * Holds the chart settings of a report window: the X axis, up to four Y axes, which step modes
 * (charge, discharge, rest) are shown, the cycle mode and the sort order for test names.
 * Properties marked [IniConventionalAttributes] are saved to and loaded from SSWndReport.iconf in
 * the current user's config folder through the IniAttribute helpers. Load falls back to the shared
 * SysConfigParam.iconf when the user file is missing. IsLgModeChecked turns the three mode flags
 * into a yes-or-no filter for one step type.
 */
using Common;
using static Common.Nda.Curve;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BTS.CurrentView.QuavilorReport
{
    [Serializable]
    public class SSReportWndConfig
    {
        #region 报表数据
        //横坐标
        private AxisType _LGAxisX = AxisType.TestTime;
        [IniConventionalAttributes]
        public AxisType LGAxisX
        {
            get { return _LGAxisX; }
            set { _LGAxisX = value; }
        }
        //纵坐标
        private AxisType _LGAxisY1 = AxisType.Voltage;
        [IniConventionalAttributes]
        public AxisType LGAxisY1
        {
            get { return _LGAxisY1; }
            set { _LGAxisY1 = value; }
        }
        /// <summary>
        /// Y2 to Y4 have no initializer, so they start at the AxisType value 0 until loaded.
        /// </summary>
        private AxisType _LGAxisY2;
        [IniConventionalAttributes]
        public AxisType LGAxisY2
        {
            get { return _LGAxisY2; }
            set { _LGAxisY2 = value; }
        }
        private AxisType _LGAxisY3;
        [IniConventionalAttributes]
        public AxisType LGAxisY3
        {
            get { return _LGAxisY3; }
            set { _LGAxisY3 = value; }
        }
        private AxisType _LGAxisY4;
        [IniConventionalAttributes]
        public AxisType LGAxisY4
        {
            get { return _LGAxisY4; }
            set { _LGAxisY4 = value; }
        }
        //模式
        private bool _LGCCModeChecked = true;

        [IniConventionalAttributes]
        public bool LGCCModeChecked
        {
            get { return _LGCCModeChecked; }
            set { _LGCCModeChecked = value; }
        }
        /// <summary>
        /// All three mode flags default to true, so every step passes IsLgModeChecked until a flag
        /// is cleared.
        /// </summary>
        private bool _LGDCModeChecked = true;

        [IniConventionalAttributes]
        public bool LGDCModeChecked
        {
            get { return _LGDCModeChecked; }
            set { _LGDCModeChecked = value; }
        }
        private bool _LGRestModeChecked = true;
        [IniConventionalAttributes]
        public bool LGRestModeChecked
        {
            get { return _LGRestModeChecked; }
            set { _LGRestModeChecked = value; }
        }
        /// <summary>
        /// Returns false only when the step's category is unchecked. Charge steps follow
        /// LGCCModeChecked, discharge steps follow LGDCModeChecked, and any step that is neither
        /// falls under LGRestModeChecked. Example: with LGDCModeChecked false, a discharge step
        /// returns false, while a charge step still returns true if LGCCModeChecked is true.
        /// </summary>
        public bool IsLgModeChecked(StepType.type stepType)
        {
            if (!LGCCModeChecked&&StepType.IsCharge(stepType))
            {
                return false;
            }
            if (!LGDCModeChecked && StepType.IsDisCharge(stepType))
            {
                return false;
            }
            // This branch covers every remaining step type, not only rest steps, so anything
            // StepType classes as neither charge nor discharge is filtered by the rest flag.
            if (!LGRestModeChecked && !StepType.IsCharge(stepType) && !StepType.IsDisCharge(stepType))
            {
                return false;
            }
            return true;
        }
        //循环
        private CycleMode _LGCycleMode = CycleMode.Each;
        [IniConventionalAttributes]
        public CycleMode LGCycleMode
        {
            get { return _LGCycleMode; }
            set { _LGCycleMode = value; }
        }

        //排序方式
        private SortType _lgTestNameSortType = 0;
        /// <summary>
        /// The field starts at 0, which is CreateTimeDesc, the first SortType member.
        /// </summary>
        [IniConventionalAttributes]
        public SortType LgTestNameSortType
        {
            get { return _lgTestNameSortType; }
            set { _lgTestNameSortType = value; }
        }
        #endregion
        /// <summary>
        /// The same section name as SSReportConfig; the two stay apart because they use different
        /// file names.
        /// </summary>
        private const string AutoConfigApp = "SysConfigParam";
        /// <summary>
        /// 排序方式
        /// </summary>
        public enum SortType
        {
            /// <summary>
            /// 创建时间降序
            /// </summary>
            CreateTimeDesc,
            /// <summary>
            /// 创建时间升序
            /// </summary>
            CreateTimeAsc,
            /// <summary>
            /// 文件名降序
            /// </summary>
            FileNameDesc,
            /// <summary>
            /// 文件名升序
            /// </summary>
            FileNameAsc
        }


        /// <summary>
        /// 保存参数配置信息
        /// </summary>
        public void Save()
        {
            try
            {
                string path = Path.Combine(Common.BTS.CurrUserConfigDir(), "SSWndReport.iconf");

                // The static ComSaveIni buffer is shared with SSReportConfig. So it is emptied
                // first, SaveIniConfig then writes this object's properties, and SaveIni writes
                // them to the file.
                ComSaveIni.dicPathAndContent?.Clear();
                IniAttribute.SaveIniConfig<SSReportWndConfig>(this, path, AutoConfigApp, SaveSpecial);
                ComSaveIni.SaveIni(path);
            }
            catch (Exception ex)
            {
                // Errors are logged and shown only in debug mode; Save itself never throws.
                LogFile.LogErr(ex.ToString());
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        public void Load()
        {
            try
            {
                string path = Path.Combine(Common.BTS.CurrUserConfigDir(), "SSWndReport.iconf");
                // Example: a user who never saved gets values from SysConfigParam.iconf in the
                // global config folder. If that file is also missing, the field initializers stay.
                if (File.Exists(path))
                {
                    IniAttribute.LoadAllConfigParams(path);
                    IniAttribute.LoadIniConfig<SSReportWndConfig>(this, path, AutoConfigApp, LoadSpecial);
                }
                else
                {
                    path = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
                    if (File.Exists(path))
                    {
                        IniAttribute.LoadAllConfigParams(path);
                        IniAttribute.LoadIniConfig<SSReportWndConfig>(this, path, AutoConfigApp, LoadSpecial);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }
        /// <summary>
        /// 保存特殊属性
        /// </summary>
        internal void SaveSpecial(SSReportWndConfig sysConfig, PropertyInfo pinfo, object obj, string AppPath)
        {

        }

        /// <summary>
        /// 加载特殊属性
        /// </summary>
        internal void LoadSpecial(SSReportWndConfig sysConfig, PropertyInfo pinfo, string str, string AppPath)
        {
           
        }
    }
}
