/*
 * Holds the channel-check settings and persists them to an INI file named "ChlCheck" in the
 * configuration directory, under the section name in AutoLineSysConfigConfigApp. Load and Save
 * pass the whole object to Common.IniAttribute, which handles the properties marked
 * IniConventionalAttributes itself. It calls back into LoadSpecial and SaveSpecial for the
 * properties marked IniSpecialAttributes, V1 and V3. After loading, Init restores V1 and V3 if
 * they came back null. GetCurr and GetAllStepTime compute values from the stored strings, treating
 * any text that does not parse as 0.
 */
using System;
using System.IO;
using System.Reflection;

namespace BTS.CalveBex
{
    public class ChlCheckParam
    {
        [Common.IniConventionalAttributes]
        public string Time1
        {
            get { return _time1; }
            set
            {
                _time1 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public string MultCap
        {
            get { return _multCap; }
            set
            {
                _multCap = value;
            }
        }

        [Common.IniConventionalAttributes]
        public string CRate
        {
            get { return _crate; }
            set
            {
                _crate = value;
            }
        }

        [Common.IniConventionalAttributes]
        public string Time2
        {
            get { return _time2; }
            set
            {
                _time2 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public string Time3
        {
            get { return _time3; }
            set
            {
                _time3 = value;
            }
        }


        /// <summary>
        /// Marked as special, so the generic INI code does not store this property itself;
        /// SaveSpecial and LoadSpecial write and read it as its own DcrCndParam section. Any new
        /// property marked this way needs a branch in both methods.
        /// </summary>
        [Common.IniSpecialAttributes]
        public Common.SysSet.DcrCndParam V1
        {
            get { return _V1; }
            set { _V1 = value; }
        }


        [Common.IniSpecialAttributes]
        public Common.SysSet.DcrCndParam V3
        {
            get { return _V3; }
            set { _V3 = value; }
        }

        [Common.IniConventionalAttributes]
        public string DV1
        {
            get { return _dV1; }
            set
            {
                _dV1 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public string DV3
        {
            get { return _dV3; }
            set
            {
                _dV3 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public string DV2
        {
            get { return _dV2; }
            set
            {
                _dV2 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public string DV4
        {
            get { return _dV4; }
            set
            {
                _dV4 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public bool IsV1
        {
            get { return _IsV1; }
            set
            {
                _IsV1 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public bool IsV3
        {
            get { return _IsV3; }
            set
            {
                _IsV3 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public bool IsV2
        {
            get { return _IsV2; }
            set
            {
                _IsV2 = value;
            }
        }

        [Common.IniConventionalAttributes]
        public bool IsV4
        {
            get { return _IsV4; }
            set
            {
                _IsV4 = value;
            }
        }
        [Common.IniConventionalAttributes]
        public string StrBackUp
        {
            get { return _strBackUp; }
            set
            {
                _strBackUp = value;
            }
        }
        #region  private
        /// <summary>
        /// Every numeric setting is kept as text, and each calculation parses it with
        /// double.TryParse at the point of use.
        /// </summary>
        private string _time1 = string.Empty;//Step1所用时间
        private string _multCap = string.Empty;//多少倍
        private string _crate = string.Empty;//C Rate
        private string _time2 = string.Empty;//Step2所用时间
        private string _time3 = string.Empty;//Step3所用时间
        /// <summary>
        /// V1 and V3 start with T set to StepIndexID, and Init rebuilds them with the same default
        /// if loading left them null.
        /// </summary>
        private Common.SysSet.DcrCndParam _V1 = new Common.SysSet.DcrCndParam() { T = Common.SysSet.DcrCndParam.type.StepIndexID };//V1判断条件
        private Common.SysSet.DcrCndParam _V3 = new Common.SysSet.DcrCndParam() { T = Common.SysSet.DcrCndParam.type.StepIndexID };//V3判断条件
        private string _dV1 = string.Empty;//V1差异值判定
        private string _dV3 = string.Empty;//V3差异值判定
        private string _dV2 = string.Empty;//V2差异值判定
        private string _dV4 = string.Empty;//V4差异值判定
        private bool _IsV1 = false;//是否判定V1数据
        private bool _IsV3 = false;//是否判定V3数据
        private bool _IsV2 = false;//是否判定V2数据
        private bool _IsV4 = false;//是否判定V4数据
        /// <summary>
        /// Default used whenever the INI file has no value for StrBackUp.
        /// </summary>
        private string _strBackUp = @"D:\backupdata\CheckResult";
        #endregion
        /// <summary>
        /// Section name shared by Save and Load; both must use the same value or saved settings
        /// would not be found on load.
        /// </summary>
        private const string AutoLineSysConfigConfigApp = "ChlCheckParam";//系统配置文件标识名
        /// <summary>
        /// Called at the end of Load so that V1 and V3 are never null afterwards, even when no file
        /// existed or a load step nulled them.
        /// </summary>
        public void Init()//初始化参数
        {
            if (null == _V1)
            {
                _V1 = new Common.SysSet.DcrCndParam { T = Common.SysSet.DcrCndParam.type.StepIndexID };
            }
            if (null == _V3)
            {
                _V3 = new Common.SysSet.DcrCndParam { T = Common.SysSet.DcrCndParam.type.StepIndexID };
            }
        }
        /// <summary>
        /// Parses the C rate, converts the capacity from mAh with ToDisplayValue, multiplies the
        /// two, and converts the product back with ToBaseValue as mA. For example, a rate of "0.5"
        /// and a display capacity of 2000 gives 1000 before the base conversion. A rate that fails
        /// to parse gives "0".
        /// </summary>
        public string GetCurr()
        {
            double dcrate = 0;
            double.TryParse(_crate, out dcrate);
            double dMultCap = Common.SystemUnit.ToDisplayValue(_multCap, Common.Unit.UnitIndex._mAh);
            return Common.SystemUnit.ToBaseValue(dcrate * dMultCap, Common.Unit.UnitIndex._mA).ToString();
        }
        /// <summary>
        /// Adds the three step times. A value that does not parse adds 0, because TryParse sets
        /// dsec to 0 on failure, so "10", "abc" and "5" give 15.
        /// </summary>
        public double GetAllStepTime()
        {
            double AllSecond = 0; double dsec = 0;
            double.TryParse(_time1, out dsec);
            AllSecond = AllSecond + dsec;
            double.TryParse(_time2, out dsec);
            AllSecond = AllSecond + dsec;
            double.TryParse(_time3, out dsec);
            AllSecond = AllSecond + dsec;
            return AllSecond;
        }
        /// <summary>
        /// 保存系统配置
        /// </summary>
        /// <param name="sysConfig"></param>
        public static void Save(ChlCheckParam sysConfig)
        {
            try
            {
                // The path is built before the null check, but a null argument still returns
                // without writing anything.
                string pathFile = Path.Combine(Common.BTS.ConfigDir(), "ChlCheck");//取得INI配置文件路径
                if (sysConfig == null)
                {
                    return;
                }
                // Clears the shared path/content buffer first so that no content queued by an
                // earlier save is written into this file.
                Common.ComSaveIni.dicPathAndContent?.Clear();
                // Fills the buffer with the conventional properties and uses SaveSpecial for the
                // special ones. Only then does SaveIni flush it to pathFile, so this order must be
                // kept.
                Common.IniAttribute.SaveIniConfig<ChlCheckParam>(sysConfig, pathFile, AutoLineSysConfigConfigApp, sysConfig.SaveSpecial);
                Common.ComSaveIni.SaveIni(pathFile);
            }
            catch (Exception ex)
            {
                // Save never throws: errors are logged, and a message box is shown only when
                // client debug mode is on.
                Common.LogFile.LogErr("SaveConfigByini SysConfigParam Exception:" + ex.ToString());
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }
        }
        /// <summary>
        /// 加载原系统配置文件
        /// </summary>
        /// <returns></returns>
        public static ChlCheckParam Load(ChlCheckParam sysConfig)
        {
            try
            {
                try
                {
                    string pathFile = Path.Combine(Common.BTS.ConfigDir(), "ChlCheck");
                    if (sysConfig == null)
                    {
                        // A null argument yields a fresh instance with the field defaults, so
                        // callers always get an object back unless loading itself returns null.
                        sysConfig = new ChlCheckParam();
                    }
                    // With no file present, the defaults are kept and only Init runs.
                    if (File.Exists(pathFile))
                    {
                        Common.IniAttribute.LoadAllConfigParams(pathFile); //加载所有普通数据
                        // Values read from the file overwrite the instance's current values.
                        // LoadSpecial fills V1 and V3 from their own sections.
                        sysConfig = Common.IniAttribute.LoadIniConfig<ChlCheckParam>(sysConfig, pathFile, AutoLineSysConfigConfigApp, sysConfig.LoadSpecial);//加载标记了特殊属性的数据
                    }
                    sysConfig.Init();
                }
                catch (Exception ex)
                {
                    // On failure, the object is returned as it stood at that point, possibly only
                    // partly loaded.
                    Common.LogFile.LogErr("LoadConfigByIni SysConfigParam File Exception:" + ex.ToString());
                    if (Common.TestSimuIni.IsBTSClientDebug())
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                }
                return sysConfig;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return sysConfig;
            }
        }
        #region 标为[IniSpecialAttributes],需要特殊处理的
        internal void SaveSpecial(ChlCheckParam sysConfig, PropertyInfo pinfo, object obj, string AppPath)//第一个参数是类的实例，第二个参数是属性实例，第三个参数是属性对应的值，第四个参数是ini文件全路径
        {
            // The property name comes from a lambda rather than a literal, so renaming V1 keeps
            // this comparison in step.
            if (pinfo.Name == Common.IniAttribute.GetPropName<ChlCheckParam>((i) => i.V1))//需要处理的成员
            {
                // V1 is saved as its own section named after the property ("V1"), and LoadSpecial
                // reads it from that same section.
                Common.IniAttribute.SaveIniConfig<Common.SysSet.DcrCndParam>(sysConfig.V1, AppPath, pinfo.Name);
                return;
            }
            else if (pinfo.Name == Common.IniAttribute.GetPropName<ChlCheckParam>((i) => i.V3))//需要处理的成员
            {
                Common.IniAttribute.SaveIniConfig<Common.SysSet.DcrCndParam>(sysConfig.V3, AppPath, pinfo.Name);
                return;
            }
            // A special property with no branch here is logged. It throws only in client debug
            // mode; otherwise the property is silently left unsaved.
            string strErrInfo = string.Format("系统配置保存ini特殊处理,名称:{0}未处理异常", pinfo.Name);
            Common.LogFile.LogErr(strErrInfo);//如果在这里产生异常，说明有新写的标为[IniSpecialAttributes]，但未处理的
            if (Common.TestSimuIni.IsBTSClientDebug())
            {
                throw new Exception(strErrInfo);
            }
        }

        internal void LoadSpecial(ChlCheckParam sysConfig, PropertyInfo pinfo, string str, string AppPath)//第一个参数是类的实例,第二个参数是属性实例,第三个参数,是类的实例中属性的初始值,第四参数是路径
        {
            if (pinfo.Name == Common.IniAttribute.GetPropName<ChlCheckParam>((i) => i.V1))//需要处理的成员
            {
                // The current V1 is passed in as the starting object, and the loaded result
                // replaces it.
                sysConfig.V1 = Common.IniAttribute.LoadIniConfig<Common.SysSet.DcrCndParam>(sysConfig.V1, AppPath, pinfo.Name);
                return;
            }
            else if (pinfo.Name == Common.IniAttribute.GetPropName<ChlCheckParam>((i) => i.V3))//需要处理的成员
            {
                sysConfig.V3 = Common.IniAttribute.LoadIniConfig<Common.SysSet.DcrCndParam>(sysConfig.V3, AppPath, pinfo.Name);
                return;
            }

            // As in SaveSpecial, an unhandled special property is logged, and it throws only in
            // client debug mode.
            string strErrInfo = string.Format("系统配置加载ini特殊处理,名称:{0}未处理异常", pinfo.Name);
            Common.LogFile.LogErr(strErrInfo);//如果在这里产生异常，说明有新写的标为[IniSpecialAttributes]，但未处理的
            if (Common.TestSimuIni.IsBTSClientDebug())
            {
                throw new Exception(strErrInfo);
            }
        }
        #endregion
    }
}
