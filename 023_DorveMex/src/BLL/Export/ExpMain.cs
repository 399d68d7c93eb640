/*
 * Runs the configured exports for one calibration task. StartExport picks every export
 * configuration item that matches a test type and hands each one to ExportItem, which sends it to
 * a per-type method for adjustment, accuracy, comparison, lab, repeatability, stability or
 * uncertainty data. Each of those methods builds its target file through GetMergedExportPath,
 * which also records the path in _strMergedExportPath for the completion message. Callers must set
 * listCaliChl to at least one channel before exporting or asking for a path, because the first
 * channel's box supplies the file-name variables and several exporters. The device and
 * resistance-box fields are only passed through to the exporters.
 */
using Common.Cail;
using Common.IoDirFile;
using Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.XSSF.UserModel;
using System.Data;
using Common.Cail.Calculate;
using static Common.Unit;
using System.IO;
using Common;
using Network;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// 导出管理
    /// </summary>
    public class ExpMain
    {
        /// <summary>
        /// Supplies listExConfigpItem, which drives Verify, StartExport and GetExPortPath, and
        /// laboratoryConfig.DeviceType for file names.
        /// </summary>
        public CaliSystemConfig ConfigCali { get { return _configCali; } set { _configCali = value; } }
        CaliSystemConfig _configCali;

        /// <summary>
        /// Set only by the lab export, so after a run it holds the file of the last serial number
        /// exported, or stays empty.
        /// </summary>
        public string StringCaliLabPath { get { return _stringCaliLabPath; } }
        string _stringCaliLabPath = "";
        /// <summary>
        /// Fills the TaskID variable that export directory and file-name templates may use.
        /// </summary>
        public int _nTaskID = 1;
        private ITipLog _logInfo;               //发送信息 ,同属于主通道的使用相同的信息 方便进行信息分类导出
        /// <summary>
        /// Source of the adjustment export, which writes its own file to the path it is given.
        /// </summary>
        EquipAdjust _autoEquipAdjust;     //自动器件调整类
        CaliAccu _autoCaliAccu;           //自动校准精度
        /// <summary>
        /// Element 0 supplies the box for file names and for the comparison, lab, repeatability and
        /// uncertainty exporters, so an empty list makes those exports throw.
        /// </summary>
        List<CaliChannel> _listCaliChl;
        /// <summary>
        /// 通道基本信息,缺少时导出标定数据文档抛出异常
        /// </summary>
        public List<CaliChannel> listCaliChl { get { return _listCaliChl; } set { _listCaliChl = value; } }

        /// <summary>
        /// Write-only here; its value is only handed on to the comparison, lab, repeatability and
        /// uncertainty exporters.
        /// </summary>
        public DigitalMeterDevInfo digitalMeterDevInfo { set { _digitalMeterDevInfo = value; } }
        DigitalMeterDevInfo _digitalMeterDevInfo;

        /// <summary>
        /// 调试标定使用，其使用量程
        /// </summary>
        public MeterCalInfo meterCalInfo { set { _meterCalInfo = value; } }
        MeterCalInfo _meterCalInfo;

        /// <summary>
        /// 电阻箱设备信息包括 resisValues
        /// </summary>
        public Dictionary<int, ResisDevInfo> dicResisDevInfo { set { _dicResisDevInfo = value; } }
        /// <summary>
        /// 电阻箱设备信息包括 resisValues
        /// </summary>
        Dictionary<int, ResisDevInfo> _dicResisDevInfo = new Dictionary<int, ResisDevInfo>();

        /// <summary>
        /// 存放通道的电阻箱设备信息
        /// </summary>
        public Dictionary<int, ResisCalInfo> dicResisCalInfo { set { _dicResisCalInfo = value; } }
        /// <summary>
        /// Like _dicResisDevInfo, starts as an empty dictionary rather than null and is only passed
        /// on to the exporters.
        /// </summary>
        Dictionary<int, ResisCalInfo> _dicResisCalInfo = new Dictionary<int, ResisCalInfo>();

        /// <summary>
        /// Last path built by GetMergedExportPath; ExportItem clears it first so a completion tip
        /// is sent only for an item that actually built a path.
        /// </summary>
        String _strMergedExportPath = "";

        /// <summary>
        /// Only the accuracy export receives this object.
        /// </summary>
        public ExperTemplInfo experTemplInfo { get { return _experTemplInfo; } set { _experTemplInfo = value; } }
        ExperTemplInfo _experTemplInfo; //实验说明

        /// <summary>
        /// 导出管理
        /// </summary>
        /// <param name="configCali"></param>
        /// <param name="autoEquipAdjust">自动器件调整类</param>
        /// <param name="autoCaliAccu">自动校准精度</param>
        public ExpMain(int nTaskID, CaliSystemConfig configCali, ITipLog logInfo, EquipAdjust autoEquipAdjust, CaliAccu autoCaliAccu)
        {
            _nTaskID = nTaskID;    //存储编辑的任务ID，初始为第一次开始时的任务ID,在管理数据初始化刷新后不再处理数据显示
            _configCali = configCali;
            _logInfo = logInfo;
            _autoEquipAdjust = autoEquipAdjust;
            _autoCaliAccu = autoCaliAccu;
        }

        /// <summary>
        /// 检查数据是否需要导出
        /// </summary>
        /// <param name="listCaliTestType"></param>
        /// <param name="strErr"></param>
        /// <returns></returns>
        public bool Verify(List<CailEnum.CaliTestType> listCaliTestType, out string strErr)
        {
            // Messages pile up one line per missing type, so all gaps show at once; an empty
            // request list returns true with no message.
            strErr = "";
            // Stays true only while every requested type has at least one matching configuration
            // item.
            bool bError = true;
            foreach (CailEnum.CaliTestType item in listCaliTestType)
            {
                if (!IsExistCaliTestType(item))
                {
                    strErr += CailEnum.Text(item) + " " + Resource.ExportPathIsNotConfigured + "\r\n";
                    bError = false;
                }
            }
            return bError;
        }

        /// <summary>
        /// 开始导前进行验前检查
        /// </summary>
        /// <returns></returns>
        private bool IsExistCaliTestType(CailEnum.CaliTestType caliTestType)
        {
            // A type may have several configuration items; one match is enough.
            return _configCali.listExConfigpItem.Where(f => f.caliTestType == caliTestType).Count() > 0;
        }

        public void StartExport(CailEnum.CaliTestType caliTestType)
        {
            try
            {
                // Each matching item is exported in list order. An exception from any item ends
                // the loop, so later items of the same type are skipped, and it is logged and
                // reported once for the type.
                List<ExConfigpItem> listConfigItem = _configCali.listExConfigpItem.Where(f => f.caliTestType == caliTestType).ToList();
                foreach (ExConfigpItem item in listConfigItem)
                {
                    ExportItem(item);
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
                _logInfo.SendTip(Leaver.Fail, string.Format(Resource2.ExportException, CailEnum.Text(caliTestType), ex.Message));
            }
        }

        void ExportItem(ExConfigpItem expItem)
        {
            // Cleared so a path left over from an earlier item cannot trigger the completion
            // message below.
            _strMergedExportPath = "";

            // Test types without a case here export nothing and produce no message.
            switch (expItem.caliTestType)
            {
                case CailEnum.CaliTestType.Adjust:
                    ExportItem_Adjust(expItem);
                    break;
                case CailEnum.CaliTestType.Cali:
                    ExportItem_Cali(expItem);
                    break;
                case CailEnum.CaliTestType.CaliAdjustCali:
                    ExportItem_CaliAdjustCali(expItem);
                    break;
                case CailEnum.CaliTestType.Repetitive:
                    ExportItem_Repetitive(expItem);
                    break;
                case CailEnum.CaliTestType.Stability:
                    ExportItem_Stability(expItem);
                    break;
                case CailEnum.CaliTestType.Uncertainty:
                    ExportItem_Uncertainty(expItem);
                    break;
                case CailEnum.CaliTestType.Lab:
                    ExportItem_CaliLab(expItem);
                    break;
            }

            // This depends only on whether a path was built, not on the result the exporter
            // returned, so a failed export that built its path still logs this tip next to the
            // failure tip.
            if (!string.IsNullOrWhiteSpace(_strMergedExportPath))
            {
                _logInfo.SendTip(Leaver.Debug, Resource.ExportIsComplete + " " + _strMergedExportPath);
            }
        }

        #region _11_导出器件调整数据
        /// <summary>
        /// Formats other than Excel, Pdf and Txt return before any path is built, so no directory
        /// is created and no completion tip appears.
        /// </summary>
        void ExportItem_Adjust(ExConfigpItem expItem)
        {
            #region ==验前==
            //检查配置参数不支持导出
            if (expItem.exportType != CailEnum.eExportType.Excel &&
                expItem.exportType != CailEnum.eExportType.Pdf && expItem.exportType != CailEnum.eExportType.Txt)
            {
                return;
            }
            #endregion

            #region  ==开始导出==

            string strError = "";
            // The path, and so its directory, is built before the exporter runs.
            if (!_autoEquipAdjust.ExportCaliDate(GetMergedExportPath(expItem), expItem.exportType, out strError))
            {
                _logInfo.SendTip(Leaver.Fail, string.Format(Resource1.ExportDeviceAdjustmentError, strError));
            }
            #endregion
        }
        #endregion

        #region _12_导出标定精度数据

        void ExportItem_Cali(ExConfigpItem expItem)
        {
            #region ==验前==
            //检查配置参数不支持导出
            if (expItem.exportType != CailEnum.eExportType.Excel &&
                expItem.exportType != CailEnum.eExportType.Pdf && expItem.exportType != CailEnum.eExportType.Txt)
            {
                return;
            }
            #endregion

            #region  ==开始导出==
            string strError = "";

            // Built once and shared by the accuracy object and the exporter so both refer to the
            // same file.
            string mergedExportPath = GetMergedExportPath(expItem);
            _autoCaliAccu.CaliAccuExportPath = mergedExportPath;    //添加此属性，主要是控制画图加载数据使用

            ExpCaliAccu expCaliAccu = new ExpCaliAccu(_configCali, _logInfo);
            expCaliAccu.experTemplInfo = this._experTemplInfo; 

            // Uses the accuracy run's start and end times and the item's custom template; a false
            // result is reported here as well as inside the exporter.
            if (!expCaliAccu.ExportPrecisDate(_autoCaliAccu.listCaliGridDate, mergedExportPath, _autoCaliAccu.startCaliAccuTime, _autoCaliAccu.endCaliAccuTime, expItem.exportType, expItem.customExpTemplate, out strError))
            {
                _logInfo.SendTip(Leaver.Fail, string.Format(Resource1.ExportCalibrationAccuracyError, strError));
            }
            #endregion
        }
        #endregion

        #region _21_标调数据对比
        /// <summary>
        /// Compares the current and previous calibration grids. Only Excel, Txt and csv write a
        /// file; any other format returns without building a path.
        /// </summary>
        void ExportItem_CaliAdjustCali(ExConfigpItem expItem)
        {
            ExpCaliDebugCali ecdc = new ExpCaliDebugCali(_configCali, _logInfo);
            ecdc.box = _listCaliChl[0].Box;
            ecdc.digitalMeterDevInfo = _digitalMeterDevInfo;
            ecdc.meterCalInfo = _meterCalInfo;
            ecdc.dicResisDevInfo = _dicResisDevInfo;
            ecdc.dicResisCalInfo = _dicResisCalInfo;
            ecdc.repetitiveTest = false;

            // With a temperature box present, temperature rows are dropped from both lists. ToList
            // makes new lists, so the lists held by _autoCaliAccu are not changed.
            List<CaliGridDate> listCaliGridDate = _autoCaliAccu.listCaliGridDate;
            List<CaliGridDate> lastListCaliGridDate = _autoCaliAccu.lastListCaliGridDate;
            if (_autoCaliAccu.Tempbox != null)
            {
                listCaliGridDate = listCaliGridDate.Where(q => q.RowType != CaliType.eStepType.Temperature).ToList();
                lastListCaliGridDate = lastListCaliGridDate.Where(q => q.RowType != CaliType.eStepType.Temperature).ToList();
            }

            if (expItem.exportType == CailEnum.eExportType.Excel)
            {
                ecdc.ExportCaliDebugCali_Excel(GetMergedExportPath(expItem), listCaliGridDate, lastListCaliGridDate);
                return;
            }
            if (expItem.exportType == CailEnum.eExportType.Txt)
            {
                ecdc.ExportCaliDebugCali_Txt(GetMergedExportPath(expItem), listCaliGridDate, lastListCaliGridDate);
                return;
            }
            if (expItem.exportType == CailEnum.eExportType.csv)
            {
                ecdc.ExportCaliDebugCali_csv(GetMergedExportPath(expItem),listCaliGridDate, lastListCaliGridDate);
                return;
            }
        }
        #endregion

        #region _31_标定数据导出
        /// <summary>
        /// Writes one lab workbook per box serial number, and only for the BtsExcel format.
        /// </summary>
        void ExportItem_CaliLab(ExConfigpItem expItem)
        {
            ExpCailLab ecdc = new ExpCailLab(_configCali, _logInfo);
            ecdc.box = _listCaliChl[0].Box;
            ecdc.digitalMeterDevInfo = _digitalMeterDevInfo;
            ecdc.meterCalInfo = _meterCalInfo;
            ecdc.dicResisDevInfo = _dicResisDevInfo;
            ecdc.dicResisCalInfo = _dicResisCalInfo;

            List<CaliGridDate> listCaliGridDate = _autoCaliAccu.listCaliGridDate;
            List<CaliGridDate> lastListCaliGridDate = _autoCaliAccu.lastListCaliGridDate;
            if (_autoCaliAccu.Tempbox != null)
            {
                listCaliGridDate = listCaliGridDate.Where(q => q.RowType != CaliType.eStepType.Temperature).ToList();
                lastListCaliGridDate = lastListCaliGridDate.Where(q => q.RowType != CaliType.eStepType.Temperature).ToList();
            }

            // Serial numbers found in only one of the two lists get no file. For example, current
            // rows for boxes A and B and previous rows for B and C produce a single file for B.
            if (expItem.exportType == CailEnum.eExportType.BtsExcel)
            {
                var group1 = from f in listCaliGridDate
                             group f by f.caliChl.Box.SerialNumber;
                var group2 = from f in lastListCaliGridDate
                             group f by f.caliChl.Box.SerialNumber;

                foreach (var item in group1)
                {
                    foreach (var item2 in group2)
                    {
                        if (item2.Key == item.Key)
                        {
                            // The serial number overrides the first channel's serial in the file
                            // name, so each box gets its own file.
                            _stringCaliLabPath = GetMergedExportPath(expItem, item2.Key);
                            ecdc.ExportCaliLab_Excel(_stringCaliLabPath, item.ToList(), item2.ToList());
                        }
                    }
                }
            }
        }
        #endregion

        #region _41_重复性
        /// <summary>
        /// Uses the same comparison exporter as the adjustment comparison, but with repetitiveTest
        /// set and without removing temperature rows.
        /// </summary>
        void ExportItem_Repetitive(ExConfigpItem expItem)
        {
            //重复性测试通过调试的方式完成
            ExpCaliDebugCali ecdc = new ExpCaliDebugCali(_configCali, _logInfo);
            ecdc.box = _listCaliChl[0].Box;
            ecdc.digitalMeterDevInfo = _digitalMeterDevInfo;
            ecdc.meterCalInfo = _meterCalInfo;
            ecdc.dicResisDevInfo = _dicResisDevInfo;
            ecdc.dicResisCalInfo = _dicResisCalInfo;
            ecdc.repetitiveTest = true;    //设置是否为重复性测试

            if (expItem.exportType == CailEnum.eExportType.Excel)
            {
                ecdc.ExportCaliDebugCali_Excel(GetMergedExportPath(expItem), _autoCaliAccu.listCaliGridDate, _autoCaliAccu.lastListCaliGridDate);
                return;
            }
            if (expItem.exportType == CailEnum.eExportType.Txt)
            {
                ecdc.ExportCaliDebugCali_Txt(GetMergedExportPath(expItem), _autoCaliAccu.listCaliGridDate, _autoCaliAccu.lastListCaliGridDate);
                return;
            }
            if (expItem.exportType == CailEnum.eExportType.csv)
            {
                ecdc.ExportCaliDebugCali_csv(GetMergedExportPath(expItem), _autoCaliAccu.listCaliGridDate, _autoCaliAccu.lastListCaliGridDate);
                return;
            }
        }
        #endregion

        #region _42_稳定性
        void ExportItem_Stability(ExConfigpItem expItem)
        {
            // Only Excel is written; other formats return without building a path.
            if (expItem.exportType == CailEnum.eExportType.Excel)
            {
                ExpStability expStability = new ExpStability(_configCali, _logInfo);
                string strError = "";
                if (!expStability.ExportPrecisDate(_autoCaliAccu.listCaliGridDate, GetMergedExportPath(expItem), out strError))
                {
                    _logInfo.SendTip(Leaver.Fail, string.Format(Resource1.ExportStabilityError, strError));
                }
            }
        }
        #endregion

        #region _51_不确定度
        void ExportItem_Uncertainty(ExConfigpItem expItem)
        {
            // Only Pdf is written; the report is for the box of the first channel.
            if (expItem.exportType == CailEnum.eExportType.Pdf)
            {
                ExpUncertainty expUncertainty = new ExpUncertainty(_configCali);

                expUncertainty.digitalMeterDevInfo = _digitalMeterDevInfo;
                expUncertainty.meterCalInfo = _meterCalInfo;
                expUncertainty.dicResisDevInfo = _dicResisDevInfo;
                expUncertainty.dicResisCalInfo = _dicResisCalInfo;

                string strError = "";
                if (!expUncertainty.Export_pdf(GetMergedExportPath(expItem), _listCaliChl[0].Box, out strError))
                {
                    _logInfo.SendTip(Leaver.Fail, string.Format(Resource1.ExportUncertaintyError, strError));
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取用户配置表中设置的合并文件路径，
        /// </summary>
        /// <returns></returns>
        public string GetMergedExportPath(ExConfigpItem expItem, string SerialNumber = "")
        {

            #region ==获取文件路径 及文件名==

            // Maps each template variable to its text. Example: a task ID of 3 gives "3" for
            // TaskID, and a stamp such as 20240102-030405 for DateTime. Each call reads the clock
            // again, so two calls in different seconds can give different names.
            Dictionary<CailEnum.CustomVariableItem, string> p = new Dictionary<CailEnum.CustomVariableItem, string>()
            {
                { CailEnum.CustomVariableItem.DateTime,DateTime.Now.ToString("yyyyMMdd-HHmmss")},       //日期格式：CV_yyyyMMdd-HHmmss
                { CailEnum.CustomVariableItem.TaskID,_nTaskID.ToString()},                             //任务ID：CV_TaskID
            };
            //添加盒子信息 CV_VA
            CailBox box = _listCaliChl[0].Box;            //获取首通道 盒子信息
            // BoxVA joins the box's highest voltage and current range display values, so values of
            // 5 and 10 give "5V10A".
            p.Add(CailEnum.CustomVariableItem.BoxVA, string.Format("{0}V{1}A", SystemUnit.ToDisplayValue(BoxCalc.GetBoxMaxVoltRangeVal(box), UnitIndex.V), SystemUnit.ToDisplayValue(BoxCalc.GetBoxMaxCurrRangeVal(box), UnitIndex.A)));
            //添加日期格式CV_DateM
            p.Add(CailEnum.CustomVariableItem.Date, DateTime.Now.ToString("yyyyMMdd"));
            //添加盒子序列号 CV_SN
            p.Add(CailEnum.CustomVariableItem.SerialNumber, string.IsNullOrWhiteSpace(SerialNumber) ? box.SerialNumber : SerialNumber);
            //添加标引产品型号 CV_DevType
            p.Add(CailEnum.CustomVariableItem.DeviceType, _configCali.laboratoryConfig.DeviceType);
            //添加 本盒子ID 
            p.Add(CailEnum.CustomVariableItem.BoxID, box.xwjID.ToString());
            //添加盒子当前总通道数 
            p.Add(CailEnum.CustomVariableItem.CurBoxChlCount, box.CCRangeHigh.Count.ToString());
            //添加进行调试总通道数 
            p.Add(CailEnum.CustomVariableItem.CuDebugBoxChlCount, _listCaliChl.Count.ToString());
            //添加 GUID 如果为空使用空值
            p.Add(CailEnum.CustomVariableItem.GUID, box.UniqueGUID == null ? "" : BitConverter.ToString(box.UniqueGUID).Replace("-", ""));

            //解析用户自定义的文件路径和文件名
            String strDir = Common.Cail.CaliCallMethod.CustomVariableReplace(p, expItem.dirName);
            // Both the directory and the file name come from the item's templates, so identical
            // templates on two items lead to the same file.
            String strName = Common.Cail.CaliCallMethod.CustomVariableReplace(p, expItem.fileName);
            //检查文件目录是否存在得不存在则创建文件目录
            string strPath = Common.IoDirFile.DirComUse.GetDir_LessSR(strDir);
            DirectoryInfo dir = new DirectoryInfo(strPath);
            // DirectoryInfo.Create does nothing when the directory already exists, so repeated
            // exports to one folder are fine.
            dir.Create();
            // The suffix comes from the export type. The result is stored as well as returned, and
            // this field drives the completion tip in ExportItem.
            _strMergedExportPath = strPath + @"\" + strName + Common.Cail.CailEnum.TextExportSuffix(expItem.exportType);
            #endregion
            return _strMergedExportPath;

        }
        /// <summary>
        /// 获取导出文件的路径(其他模块查找生成文件使用)
        /// </summary>
        /// <param name="caliTestType"></param>
        /// <returns></returns>
        public string GetExPortPath(CailEnum.CaliTestType caliTestType)
        {
            // Without a channel, no box is available to fill in the file name, so an empty string
            // is returned instead of throwing.
            if (_listCaliChl == null || _listCaliChl.Count < 1)
            {
                return "";                              //若通道未激活时无法生成文件
            }
            List<ExConfigpItem> configItem = _configCali.listExConfigpItem.Where(f => f.caliTestType == caliTestType).ToList();
            if (configItem.Count < 1)
            {
                return "";
            }
            // Uses only the first matching item. It also creates the directory and overwrites
            // _strMergedExportPath, and a date-time variable in the template can make the name
            // differ from the file an earlier export wrote.
            return GetMergedExportPath(configItem[0]);
        }
    }
}
