/*
 * Holds report settings that are saved to and loaded from an INI file. Properties marked
 * IniConventionalAttributes are plain values, while SysUnit, marked IniSpecialAttributes, is
 * handled by LoadSpecial and SaveSpecial instead. Those two methods take a property's PropertyInfo
 * and act only when that property is SysUnit, using its name as the key under AppPath.
 */
using Common;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BTS.CurrentView
{
    /// <summary>
    /// 保存系统配置文件信息
    /// </summary>
    [Serializable]
    public class BCOReportConfig
    {
        #region 属性

        /// <summary>
        /// 系统配置
        /// </summary>
        [IniSpecialAttributes]
        public SystemUnit SysUnit { get; set; } = new SystemUnit();

        /// <summary>
        /// The four bool lists start empty, and the two check flags start false.
        /// </summary>
        [IniConventionalAttributes]
        public List<bool> RecordExcel { get; set; } = new List<bool>();

        [IniConventionalAttributes]
        public List<bool> RecordGrpah { get; set; } = new List<bool>();

        [IniConventionalAttributes]
        public List<bool> StepExcel { get; set; } = new List<bool>();

        [IniConventionalAttributes]
        public List<bool> StepGrpah { get; set; } = new List<bool>();

        private bool _RecordGraphCheck = false;
        [IniConventionalAttributes]
        public bool RecordGraphCheck
        {
            get { return _RecordGraphCheck; }
            set { _RecordGraphCheck = value; }
        }


        private bool _StepGraphCheck = false;
        [IniConventionalAttributes]
        public bool StepGraphCheck
        {
            get { return _StepGraphCheck; }
            set { _StepGraphCheck = value; }
        }

        private string _StepNumber;
        [IniConventionalAttributes]
        public string StepNumber
        {
            get { return _StepNumber; }
            set { _StepNumber = value; }
        }
        private string _RecordPath;
        [IniConventionalAttributes]
        public string RecordPath
        {
            get { return _RecordPath; }
            set { _RecordPath = value; }
        }

        private string _StepPath;
        [IniConventionalAttributes]
        public string StepPath
        {
            get { return _StepPath; }
            set { _StepPath = value; }
        }


        #endregion

        #region Ini保存支持方法
        /// <summary>
        /// Replaces sysConfig.SysUnit with the value loaded under the property name, passing the
        /// current value in. It works on the sysConfig argument rather than on this instance, and
        /// any other property name does nothing.
        /// </summary>
        internal void LoadSpecial(BCOReportConfig sysConfig, System.Reflection.PropertyInfo pinfo, string str, string AppPath)
        {
            // GetPropName derives the name from the lambda, so this comparison stays correct if
            // SysUnit is renamed.
            if (pinfo.Name == IniAttribute.GetPropName<BCOReportConfig>(a => a.SysUnit))
            {
                sysConfig.SysUnit = IniAttribute.LoadIniConfig<SystemUnit>(sysConfig.SysUnit, AppPath, pinfo.Name);
            }


        }
        /// <summary>
        /// Writes sysConfig.SysUnit under the property name. The obj argument is not used, and any
        /// other property name does nothing.
        /// </summary>
        internal void SaveSpecial(BCOReportConfig sysConfig, System.Reflection.PropertyInfo pinfo, object obj, string AppPath)
        {
            if (pinfo.Name == IniAttribute.GetPropName<BCOReportConfig>(a => a.SysUnit))
            {
                IniAttribute.SaveIniConfig<SystemUnit>(sysConfig.SysUnit, AppPath, pinfo.Name);
            }
        }
        #endregion
    }
}
