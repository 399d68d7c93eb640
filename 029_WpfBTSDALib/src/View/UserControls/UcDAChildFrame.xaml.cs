/*
 * Builds and maintains the columns of a three-level tree grid (cycle, step and detail rows) and
 * the header right-click menus that show or hide those columns. InitMenuHead turns the configured
 * axis lists, the data file's detail and auxiliary types and the Ndc's DBC, SMBus, custom-variable
 * and DfParam9 entries into menu items. Each item starts checked or unchecked according to the
 * shared SysConfig.SysDA display or hide lists. Item_CheckedChanged writes a toggle back to those
 * lists and flips the matching column's visibility, choosing the column set by _currRowType.
 * InitColumns rebuilds the column sets from the same lists, and UpdateColumnsVisible re-applies
 * the lists to columns that already exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using System.IO;
using BTSDALib;
using Microsoft.Win32;
using System.Windows.Forms;

using Common;
using WpfBTSDALib.Controls;
using WpfBTSDALib.ViewModel;
using WpfBTSDALib.View.DataView;
using static Common.Nda.Curve;
using WpfCommon;
using WpfCommon.Models;
using static WpfCommon.RuntimeData;
using System.Drawing;
using WpfBTSDALib.TabControls;

namespace WpfBTSDALib.View.UserControls
{
    public partial class UcDAChildFrame : System.Windows.Controls.UserControl
    {
        #region 字段

        /// <summary>
        /// Backing fields for IsExpandStep and IsExpandData; their setters only store the value and
        /// trigger nothing else.
        /// </summary>
        private bool _isExpandStep = false;
        private bool _isExpandData = false;
        /// <summary>
        /// Row level the header menu acts on. Item_CheckedChanged uses it to pick the cycle, step
        /// or detail lists and columns. While it is All, as UpdateTreeGridView leaves it, a toggle
        /// changes nothing and only redraws the grid.
        /// </summary>
        private DataType _currRowType = DataType.All;
        /// <summary>
        /// Set to null by InitColumns whenever the columns are rebuilt.
        /// </summary>
        private TreeGridRow _currDoubleClickRow = null;

        /// <summary>
        /// True only while InitMenuHead runs, and reset in its finally block. While it is set,
        /// Item_CheckedChanged returns at once, so items checked during the build do not write back
        /// to the configuration lists.
        /// </summary>
        private bool _isInitMenuHead = false;
        private System.Windows.Point _treeMouse = new System.Windows.Point();
        private System.Windows.Controls.ToolTip _dataGridToolTip = null;

        private ExpandParam _expandParam = null;
        /// <summary>
        /// Supplies BTSDataa, whose Ndc and File decide which optional menu items and columns
        /// exist.
        /// </summary>
        private UcDAChildFrameViewModel vm;
        private WinShowLog _logWnd;
        private WinAxisSacleSet winSacleSet;
        #endregion

        #region 属性

        /// <summary>
        /// 是否全部展开
        /// </summary>
        public bool IsExpandCycle
        {
            get { return _isExpandCycle; }
            set
            {
                _isExpandCycle = value;
            }
        }
        /// <summary>
        /// 是否全部展开
        /// </summary>
        public bool IsExpandStep
        {
            get { return _isExpandStep; }
            set
            {
                _isExpandStep = value;
            }
        }
        /// <summary>
        /// 是否全部展开细分曲线
        /// </summary>
        public bool IsExpandData
        {
            get { return _isExpandData; }
            set
            {
                _isExpandData = value;
            }
        }
        /// <summary>
        /// Menu items for the cycle, step and detail headers; the detail items live in the Record
        /// list. InitMenuHead replaces all three lists with new ones on each call.
        /// </summary>
        private List<DataTitleRightMenuItem> ListCycelMenuItems { get; set; }
        private List<DataTitleRightMenuItem> ListStepMenuItems { get; set; }
        private List<DataTitleRightMenuItem> ListRecordMenuItems { get; set; }
        #endregion

        #region 事件

        /// <summary>
        /// Rebuilds the three header menus. Plain axis items start checked when their axis is in
        /// the matching display list, so they are opt-in. Auxiliary, DBC, SMBus, custom-variable
        /// and DfParam9 items start checked unless they are in a hide list, so they are opt-out. An
        /// exception is logged and stops the build, which can leave the menus partly filled.
        /// </summary>
        private void InitMenuHead()
        {
            try
            {
                _isInitMenuHead = true;
                this.ListCycelMenuItems = new List<DataTitleRightMenuItem>();
                this.ListStepMenuItems = new List<DataTitleRightMenuItem>();
                this.ListRecordMenuItems = new List<DataTitleRightMenuItem>();

                //循环
                _dicMenuHeadCycle.Clear();
                // Cycle items are keyed by AxisType alone. Step and detail items below are keyed
                // by Key(), because several of them share AxisType.AuxDataCol or a DBC, SMBus,
                // custom or DfParam range.
                List<AxisType> listCalCycle = SystemDA.GetAllAxis(SysConfig.SysDA.ListAllCycleDisplay, ConstList.AllCycleAxis);
                foreach (AxisType a in listCalCycle)
                {
                    DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItem(a);
                    if (SysConfig.SysDA.ListCycleDisplay.Contains(a))
                    {
                        dt.Checked = true;
                    }
                    _dicMenuHeadCycle[a] = dt;
                    this.ListCycelMenuItems.Add(dt);

                }
                //工步
                _dicMenuHeadStep.Clear();

                List<AxisType> listCalStep = SystemDA.GetAllAxis(SysConfig.SysDA.ListAllStepDisplay, ConstList.AllStepAxis);
                foreach (AxisType b in listCalStep)
                {
                    // Switch columns are left out unless the Ndc exists and NdcVersion or
                    // RealNdcVersion is 13 or more. For example, NdcVersion 12 with RealNdcVersion
                    // 13 keeps them, while 12 with 12 drops them.
                    if ((b == AxisType.LowerSwitchCol || b == AxisType.UpperSwitchCol) &&
                         (vm.BTSDataa.Ndc == null || (vm.BTSDataa.Ndc.NdcVersion < 13 && vm.BTSDataa.Ndc.RealNdcVersion < 13)))
                    {
                        continue;
                    }
                    DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItem(b);
                    if (SysConfig.SysDA.ListStepDisplay.Contains(b))
                    {
                        dt.Checked = true;
                    }
                    _dicMenuHeadStep[dt.Key()] = dt;
                    this.ListStepMenuItems.Add(dt);
                }
                //细分曲线
                _dicMenuHeadDetail.Clear();
                List<AxisType> listCalDetail = SystemDA.GetAllAxis(SysConfig.SysDA.ListAllDetailDisplay, ConstList.AllDetailAxis);
                foreach (var type in listCalDetail)
                {
                    // A detail axis appears only if the file holds that detail type. With no File,
                    // the detail menu gets no plain axes at all.
                    if (vm.BTSDataa.File != null && vm.BTSDataa.File.DetailExistsType(type))
                    {
                        DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItem(type);
                        if (SysConfig.SysDA.ListDetailDisplay.Contains(type))
                        {
                            dt.Checked = true;
                        }
                        _dicMenuHeadDetail[dt.Key()] = dt;
                        this.ListRecordMenuItems.Add(dt);
                    }
                }
                // Everything below needs the data file: first the auxiliary step and detail types
                // it contains, then the Ndc-based entries and the DfParam9 parameters.
                if (vm.BTSDataa.File != null)
                {
                    List<AuxDataTypeItem> listDataType = AuxDataType.GetAllStepAuxDataType(vm.BTSDataa.File);
                    List<AuxDataTypeItem> listTarget = SystemDA.GetAuxDataType(SysConfig.SysDA.ListAllStepAuxData, listDataType);
                    foreach (AuxDataTypeItem auxDataTypeItem in listTarget)
                    {
                        DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItem(auxDataTypeItem);
                        // Unlike plain axes, auxiliary items are tested against a hide list, so a
                        // type that was never hidden starts checked.
                        if (!SystemDA.Contains(SysConfig.SysDA.ListHideStepAuxData, auxDataTypeItem))
                        {
                            dt.Checked = true;
                        }
                        _dicMenuHeadStep[dt.Key()] = dt;
                        this.ListStepMenuItems.Add(dt);
                    }

                    listDataType = AuxDataType.GetAllAuxDataType(vm.BTSDataa.File);
                    listTarget = SystemDA.GetAuxDataType(SysConfig.SysDA.ListAllAuxData, listDataType);
                    foreach (AuxDataTypeItem auxDataTypeItem in listTarget)
                    {
                        DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItem(auxDataTypeItem);
                        if (!SystemDA.Contains(SysConfig.SysDA.ListHideAuxData, auxDataTypeItem))
                        {
                            dt.Checked = true;
                        }
                        _dicMenuHeadDetail[dt.Key()] = dt;
                        this.ListRecordMenuItems.Add(dt);
                    }
                    // DBC, SMBus and custom-variable items are added only when the Ndc reports a
                    // nonzero GetAuxDBCCount. Each group also needs its own source to have
                    // readable entries.
                    if (vm.BTSDataa.Ndc != null && vm.BTSDataa.Ndc.GetAuxDBCCount() > 0)
                    {
                        bool dbc = false;
                        bool slave = false;
                        if (Grouping.GetAllDbcReadCount(vm.BTSDataa.Ndc.ListDbc) > 0)
                        {
                            dbc = true;
                        }
                        if (vm.BTSDataa.Ndc.Smbus != null && vm.BTSDataa.Ndc.Smbus.GetReadCount() > 0)
                        {
                            slave = true;
                        }
                        if (dbc)
                        {
                            List<Tuple<AxisType, string[], DBCSignal>> listTup = GetAllDbcColumn();
                            foreach (var tup in listTup)
                            {
                                DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItem(tup.Item1, (int)tup.Item3.AuxID, tup.Item2);
                                // These hide lists hold the item's name path (tup.Item2) as a
                                // string array. Item_CheckedChanged later finds such entries with
                                // SequenceEqual over the names.
                                if (!SystemDA.Contains(SysConfig.SysDA.ListHideDbcSignal, tup.Item2))
                                {
                                    dt.Checked = true;
                                }
                                _dicMenuHeadDetail[dt.Key()] = dt;
                                this.ListRecordMenuItems.Add(dt);
                            }
                        }

                        if (slave)
                        {
                            List<Tuple<AxisType, string[], BitRegister>> listTup = GetAllSmbusColumn();
                            foreach (var tup in listTup)
                            {
                                DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItem(tup.Item1, (int)tup.Item3.AuxID, tup.Item2);
                                if (!SystemDA.Contains(SysConfig.SysDA.ListHideSmbusData, tup.Item2))
                                {
                                    dt.Checked = true;
                                }
                                _dicMenuHeadDetail[dt.Key()] = dt;
                                this.ListRecordMenuItems.Add(dt);
                            }
                        }

                        if (vm.BTSDataa.Ndc.CusVarGroup != null && vm.BTSDataa.Ndc.CusVarGroup.ListCusGroup.Count > 0)
                        {
                            List<Tuple<AxisType, string[], CustomVar>> listTup = GetAllCustomVarColumn();
                            foreach (var tup in listTup)
                            {
                                DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItem(tup.Item1, (int)tup.Item3.AuxID, tup.Item2);
                                if (!SystemDA.Contains(SysConfig.SysDA.ListHideCustomVarData, tup.Item2))
                                {
                                    dt.Checked = true;
                                }
                                _dicMenuHeadDetail[dt.Key()] = dt;
                                this.ListRecordMenuItems.Add(dt);
                            }
                        }
                    }
                    //保护板参数
                    List<Tuple<AxisType, string[], DfParam>> listTup9 = GetAllDfParam9Column();
                    // DfParam9 items are added whenever the file exists, without the Ndc checks
                    // that guard the DBC, SMBus and custom groups.
                    foreach (var tup in listTup9)
                    {
                        DataTitleRightMenuItem dt = DataTitleRightMenuItem.NewMenuItemDfParam(tup.Item1, (int)tup.Item3.AuxID, tup.Item2, tup.Item3.TypeName);
                        if (!SystemDA.Contains(SysConfig.SysDA.ListHideDfParam9, tup.Item2))
                        {
                            dt.Checked = true;
                        }
                        _dicMenuHeadDetail[dt.Key()] = dt;
                        this.ListRecordMenuItems.Add(dt);
                    }
                }
            }
            catch (Exception e)
            {
                // The finally block clears _isInitMenuHead even after an error, so later toggles
                // are not ignored.
                LogFile.LogErr(string.Format("ChildFrame.InitMenuHead {0}", e.ToString()));
            }
            finally
            {
                _isInitMenuHead = false;
            }
        }



        /// <summary>
        /// Handles a header-menu toggle. It stores the change in SysConfig.SysDA and shows or hides
        /// the matching column in the set chosen by _currRowType. Plain axes are added to or
        /// removed from a display list. Auxiliary, DBC, SMBus, custom-variable and DfParam9 items
        /// work the other way: unchecking adds them to a hide list, and checking removes them from
        /// it. Errors are logged, not rethrown.
        /// </summary>
        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isInitMenuHead)
                {
                    return;
                }
                var menu = sender as BTSDALib.MenuItem;
                if (menu == null)
                {
                    return;
                }
                // Cycle columns are found by AxisType in _dicColCycle. Checking adds the axis to
                // ListCycleDisplay only if it is not already there, so the list gets no
                // duplicates.
                if (_currRowType == DataType.Cycle)
                {
                    if (menu.Checked)
                    {
                        if (menu.T != AxisType.None)
                        {
                            if (!SysConfig.SysDA.ListCycleDisplay.Contains(menu.T))
                            {
                                SysConfig.SysDA.ListCycleDisplay.Add(menu.T);
                            }
                        }
                        if (_dicColCycle.ContainsKey(menu.T))
                        {
                            this._dicColCycle[menu.T].Visible = true;
                        }
                    }
                    else
                    {
                        SysConfig.SysDA.ListCycleDisplay.Remove(menu.T);
                        if (_dicColCycle.ContainsKey(menu.T))
                        {
                            this._dicColCycle[menu.T].Visible = false;
                        }
                    }
                }
                else if (_currRowType == DataType.Step)
                {
                    if (menu.Checked)
                    {
                        if (menu.T == AxisType.AuxDataCol)
                        {
                            // Showing an aux column again removes every hide entry it covers. With
                            // AuxType 0, all entries of that AuxDataType go; otherwise only those
                            // with the same AuxDataType and AuxKey go.
                            if (SystemDA.Contains(SysConfig.SysDA.ListHideStepAuxData, new AuxDataTypeItem(menu.AuxDataType, menu.AuxKey, menu.MapAuxID)))
                            {
                                if (menu.AuxType == 0)
                                {
                                    // ToList takes a copy first, so removing from the hide list
                                    // inside the loop does not disturb the enumeration.
                                    foreach (var item in SysConfig.SysDA.ListHideStepAuxData.Where(x =>
                                                 x.AuxDataTypee == menu.AuxDataType).ToList())
                                    {
                                        SysConfig.SysDA.ListHideStepAuxData.Remove(item);
                                    }
                                }
                                else
                                {
                                    foreach (var item in SysConfig.SysDA.ListHideStepAuxData.Where(x =>
                                                 x.AuxDataTypee == menu.AuxDataType &&
                                                 x.AuxKey == menu.AuxKey).ToList())
                                    {
                                        SysConfig.SysDA.ListHideStepAuxData.Remove(item);
                                    }
                                }
                            }
                        }
                        else if (menu.T != AxisType.None)
                        {
                            if (!SysConfig.SysDA.ListStepDisplay.Contains(menu.T))
                            {
                                SysConfig.SysDA.ListStepDisplay.Add(menu.T);
                            }
                        }
                        if (this._dicColStep.ContainsKey(menu.Key()))
                        {
                            this._dicColStep[menu.Key()].Visible = true;
                        }
                    }
                    else
                    {
                        if (menu.T == AxisType.AuxDataCol)
                        {
                            // Hiding adds a single entry built from type, key and map id, while
                            // showing may remove several entries.
                            SysConfig.SysDA.ListHideStepAuxData.Add(new AuxDataTypeItem(menu.AuxDataType, menu.AuxKey, menu.MapAuxID));
                        }
                        else if (menu.T != AxisType.None)
                        {
                            SysConfig.SysDA.ListStepDisplay.Remove(menu.T);
                        }
                        if (this._dicColStep.ContainsKey(menu.Key()))
                        {
                            this._dicColStep[menu.Key()].Visible = false;
                        }
                    }
                }
                else if (_currRowType == DataType.Detail)
                {
                    if (menu.Checked)
                    {
                        if (menu.T == AxisType.AuxDataCol)
                        {
                            // NSAreaData is handled as one group. Checking removes all of its hide
                            // entries. Unchecking, below, adds an entry built from NdfAuxKey and
                            // NdfAuxUnitIndex instead of AuxKey.
                            if (menu.AuxDataType == AuxTypePula.NSAreaData)
                            {
                                foreach (var item in SysConfig.SysDA.ListHideAuxData.Where(x => x.AuxDataTypee == AuxTypePula.NSAreaData).ToList())
                                {
                                    SysConfig.SysDA.ListHideAuxData.Remove(item);
                                }
                            }
                            else
                            {
                                if (SystemDA.Contains(SysConfig.SysDA.ListHideAuxData, new AuxDataTypeItem(menu.AuxDataType, menu.AuxKey, menu.MapAuxID)))
                                {
                                    if (menu.AuxType == 0)
                                    {
                                        foreach (var item in SysConfig.SysDA.ListHideAuxData.Where(x =>
                                                     x.AuxDataTypee == menu.AuxDataType).ToList())
                                        {
                                            SysConfig.SysDA.ListHideAuxData.Remove(item);
                                        }
                                    }
                                    else
                                    {
                                        foreach (var item in SysConfig.SysDA.ListHideAuxData.Where(x =>
                                                     x.AuxDataTypee == menu.AuxDataType &&
                                                     x.AuxKey == menu.AuxKey).ToList())
                                        {
                                            SysConfig.SysDA.ListHideAuxData.Remove(item);
                                        }
                                    }
                                }
                            }
                        }
                        else if (menu.T >= AxisType.DbcColStart && menu.T <= AxisType.DbcColEnd)
                        {
                            if (SystemDA.Contains(SysConfig.SysDA.ListHideDbcSignal, menu.ListDataName.ToArray()))
                            {
                                foreach (var item in SysConfig.SysDA.ListHideDbcSignal.Where(x => x.SequenceEqual(menu.ListDataName)).ToList())
                                {
                                    SysConfig.SysDA.ListHideDbcSignal.Remove(item);
                                }
                            }
                        }
                        else if (menu.T >= AxisType.SmbusColStart && menu.T <= AxisType.SmbusColEnd)
                        {
                            if (SystemDA.Contains(SysConfig.SysDA.ListHideSmbusData, menu.ListDataName.ToArray()))
                            {
                                foreach (var item in SysConfig.SysDA.ListHideSmbusData.Where(x => x.SequenceEqual(menu.ListDataName)).ToList())
                                {
                                    SysConfig.SysDA.ListHideSmbusData.Remove(item);
                                }
                            }
                        }
                        else if (menu.T >= AxisType.CativeColStart && menu.T <= AxisType.CativeColEnd)
                        {
                            if (SystemDA.Contains(SysConfig.SysDA.ListHideCustomVarData, menu.ListDataName.ToArray()))
                            {
                                foreach (var item in SysConfig.SysDA.ListHideCustomVarData.Where(x => x.SequenceEqual(menu.ListDataName)).ToList())
                                {
                                    SysConfig.SysDA.ListHideCustomVarData.Remove(item);
                                }
                            }
                        }
                        else if (menu.T >= AxisType.DfParamStart && menu.T <= AxisType.DfParamEnd)
                        {
                            if (SystemDA.Contains(SysConfig.SysDA.ListHideDfParam9, menu.ListDataName.ToArray()))
                            {
                                foreach (var item in SysConfig.SysDA.ListHideDfParam9.Where(x => x.SequenceEqual(menu.ListDataName)).ToList())
                                {
                                    SysConfig.SysDA.ListHideDfParam9.Remove(item);
                                }
                            }
                        }
                        else if (menu.T != AxisType.None)
                        {
                            if (!SysConfig.SysDA.ListDetailDisplay.Contains(menu.T))
                            {
                                SysConfig.SysDA.ListDetailDisplay.Add(menu.T);
                            }
                        }
                        // The column is found through menu.Key(), the same kind of key
                        // InitMenuHead used for _dicMenuHeadDetail. A key with no column only
                        // updates the configuration.
                        if (this._dicColDetail.ContainsKey(menu.Key()))
                        {
                            this._dicColDetail[menu.Key()].Visible = true;
                        }
                    }
                    else
                    {
                        if (menu.T == AxisType.AuxDataCol)
                        {
                            if (menu.AuxDataType == AuxTypePula.NSAreaData)
                            {
                                SysConfig.SysDA.ListHideAuxData.Add(new AuxDataTypeItem(menu.NdfAuxKey, menu.NdfAuxUnitIndex));
                            }
                            else
                            {
                                SysConfig.SysDA.ListHideAuxData.Add(new AuxDataTypeItem(menu.AuxDataType, menu.AuxKey, menu.MapAuxID));
                            }
                        }
                        else if (menu.T >= AxisType.DbcColStart && menu.T <= AxisType.DbcColEnd)
                        {
                            SysConfig.SysDA.ListHideDbcSignal.Add(menu.ListDataName.ToArray());
                        }
                        else if (menu.T >= AxisType.SmbusColStart && menu.T <= AxisType.SmbusColEnd)
                        {
                            SysConfig.SysDA.ListHideSmbusData.Add(menu.ListDataName.ToArray());
                        }
                        else if (menu.T >= AxisType.CativeColStart && menu.T <= AxisType.CativeColEnd)
                        {
                            SysConfig.SysDA.ListHideCustomVarData.Add(menu.ListDataName.ToArray());
                        }
                        else if (menu.T >= AxisType.DfParamStart && menu.T <= AxisType.DfParamEnd)
                        {
                            SysConfig.SysDA.ListHideDfParam9.Add(menu.ListDataName.ToArray());
                        }
                        else if (menu.T != AxisType.None)
                        {
                            SysConfig.SysDA.ListDetailDisplay.Remove(menu.T);
                        }
                        if (this._dicColDetail.ContainsKey(menu.Key()))
                        {
                            this._dicColDetail[menu.Key()].Visible = false;
                        }
                    }
                }
                // Runs for every row type, including All, where no list or column changed.
                dataGridView1.InvalidateVisual();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ChildFrame.Item_CheckedChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Rebuilds the columns and then the rows, and resets the row type to All. Until
        /// _currRowType is set again, Item_CheckedChanged leaves lists and columns alone. Finally
        /// it selects row 0 and redraws.
        /// </summary>
        private void UpdateTreeGridView()
        {
            InitColumns();
            InitRows();
            _currRowType = DataType.All;
            OnSelectRowChange(0);
            this.dataGridView1.InvalidateVisual();
        }
        /// <summary>
        /// Re-applies the SysConfig.SysDA display and hide lists to the existing cycle, step and
        /// detail columns without rebuilding them. LineErrorCol and None columns keep their current
        /// visibility.
        /// </summary>
        public void UpdateColumnsVisible()
        {
            foreach (var col in _cycleCols)
            {
                if (col.Value != AxisType.None && col.Value != AxisType.LineErrorCol) //不包括“清空选择”项和“行标记”
                {
                    if (SysConfig.SysDA.ListCycleDisplay.Contains(col.Value))
                        col.Visible = true;

                    else
                        col.Visible = false;
                }
            }
            foreach (var col in _stepCols)
            {
                if (col.Value != AxisType.None && col.Value != AxisType.LineErrorCol) //不包括“清空选择”项和“行标记”
                {
                    // Step aux columns are visible unless their hide list holds them, as when
                    // they are built.
                    if (col.Value == AxisType.AuxDataCol)
                        col.Visible = !SystemDA.Contains(SysConfig.SysDA.ListHideStepAuxData, col.DataTypeItem);
                    else if (SysConfig.SysDA.ListStepDisplay.Contains(col.Value))
                        col.Visible = true;

                    else
                        col.Visible = false;
                }
            }
            foreach (var col in _dataCols)
            {
                if (col.Value != AxisType.None && col.Value != AxisType.LineErrorCol) //不包括“清空选择”项和“行标记”
                {
                    if (col.Value == AxisType.AuxDataCol)
                    {
                        // Detail aux columns are matched on AuxDataType and AuxKey only, with no
                        // map id. Step aux columns, by contrast, use their DataTypeItem.
                        AuxDataTypeItem target = new AuxDataTypeItem(col.AuxDataType, col.AuxKey);
                        if (SystemDA.Contains(SysConfig.SysDA.ListHideAuxData, target))
                        {
                            col.Visible = false;
                        }
                        else
                        {
                            col.Visible = true;
                        }
                    }
                    else if (col.Value > AxisType.DbcColStart && col.Value < AxisType.DbcColEnd)
                    {
                        if (SystemDA.Contains(SysConfig.SysDA.ListHideDbcSignal, col.ListDataName.ToArray()))
                        {
                            col.Visible = false;
                        }
                        else
                        {
                            col.Visible = true;
                        }
                    }
                    else if (col.Value > AxisType.SmbusColStart && col.Value <= AxisType.SmbusColEnd)
                    {
                        if (SystemDA.Contains(SysConfig.SysDA.ListHideSmbusData, col.ListDataName.ToArray()))
                        {
                            col.Visible = false;

                        }
                        else
                        {
                            col.Visible = true;
                        }
                    }
                    else if (col.Value > AxisType.CativeColStart && col.Value <= AxisType.CativeColEnd)
                    {
                        if (SystemDA.Contains(SysConfig.SysDA.ListHideCustomVarData, col.ListDataName.ToArray()))
                        {
                            col.Visible = false;

                        }
                        else
                        {
                            col.Visible = true;
                        }
                    }
                    else if (col.Value > AxisType.DfParamStart && col.Value < AxisType.DfParamEnd)
                    {
                        if (SystemDA.Contains(SysConfig.SysDA.ListHideDfParam9, col.ListDataName.ToArray()))
                        {
                            col.Visible = false;

                        }
                        else
                        {
                            col.Visible = true;
                        }
                    }
                    else if (SysConfig.SysDA.ListDetailDisplay.Contains(col.Value))
                    {
                        col.Visible = true;
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Removes all grid columns and forgets the double-clicked row, then builds the cycle, step
        /// and data column sets in that order.
        /// </summary>
        private void InitColumns()
        {
            dataGridView1.Columns.Clear();
            _currDoubleClickRow = null;
            InitCycleColumns();
            InitStepColumns();
            InitDataColumns();
        }
        /// <summary>
        /// Each configured cycle axis gets a column, hidden if it is not in ListCycleDisplay, so a
        /// later toggle only needs to flip Visible. Column 0 is the LineErrorCol row-mark column
        /// (minimum width 30) and is not put in _dicColCycle. Names run TreeGridColumnWpf0,
        /// TreeGridColumnWpf1 and so on, in the order the columns are added.
        /// </summary>
        private void InitCycleColumns()
        {
            _cycleCols.Clear();
            _dicColCycle.Clear();
            int i = 0;
            _cycleCols.Add(TreeGridColumnWpf.NewColumn(vm.BTSDataa, string.Format("TreeGridColumnWpf{0}", i++), AxisType.LineErrorCol, DataType.Cycle));
            _cycleCols[0].MinWidth = 30;
            List<AxisType> listAxis = SystemDA.GetAllAxis(SysConfig.SysDA.ListAllCycleDisplay, ConstList.AllCycleAxis);
            foreach (AxisType value in listAxis)
            {
                TreeGridColumnWpf column = TreeGridColumnWpf.NewColumn(vm.BTSDataa, string.Format("TreeGridColumnWpf{0}", i++), value, DataType.Cycle);
                if (!SysConfig.SysDA.ListCycleDisplay.Contains(value))
                {
                    column.Visible = false;
                }
                _cycleCols.Add(column);
                _dicColCycle[column.Value] = column;
            }
            // Titles are built only after all columns exist, from the current unit settings, the
            // display font and the grid's brush and fold width.
            foreach (var cc in _cycleCols)
            {
                cc.RefreshTitle(SysConfig.SysUnit, SysConfig.SysDA.DisplayFont.Name, SysConfig.SysDA.DisplayFont.Height,
                    SysConfig.SysDA.DisplayFont.Size, dataGridView1.FontSolidColorBrush, dataGridView1.FoldFontWidth);
            }
        }
        /// <summary>
        /// Follows the cycle layout: a LineErrorCol with minimum width 50, then the axis columns,
        /// then one column per auxiliary step type found in the file.
        /// </summary>
        private void InitStepColumns()
        {
            _stepCols.Clear();
            _dicColStep.Clear();
            int i = 0;
            _stepCols.Add(TreeGridColumnWpf.NewColumn(vm.BTSDataa, string.Format("TreeGridColumnWpf{0}", i++), AxisType.LineErrorCol, DataType.Step));
            _stepCols[0].MinWidth = 50;

            List<AxisType> listAxis = SystemDA.GetAllAxis(SysConfig.SysDA.ListAllStepDisplay, ConstList.AllStepAxis);
            foreach (AxisType value in listAxis)
            {
                TreeGridColumnWpf column = TreeGridColumnWpf.NewColumn(vm.BTSDataa, string.Format("TreeGridColumnWpf{0}", i++), value, DataType.Step);
                // The version check sits in the else branch, so it only drops switch columns that
                // are displayed; a switch column not in ListStepDisplay is still added, hidden.
                // The counter i has already advanced, so a skipped column leaves a gap in the
                // names. For example, if TreeGridColumnWpf3 is skipped, the next column is named
                // TreeGridColumnWpf4.
                if (!SysConfig.SysDA.ListStepDisplay.Contains(value))
                {
                    column.Visible = false;
                }
                else if ((value == AxisType.LowerSwitchCol || value == AxisType.UpperSwitchCol) &&
                         (vm.BTSDataa.Ndc == null || (vm.BTSDataa.Ndc.NdcVersion < 13 && vm.BTSDataa.Ndc.RealNdcVersion < 13)))
                {
                    continue;
                }
                _stepCols.Add(column);
                _dicColStep[column.Key()] = column;
            }
            // Aux step columns need the data file. Each is hidden if its type is in
            // ListHideStepAuxData, and it is stored by Key() so that several AuxDataCol columns
            // can coexist in _dicColStep.
            if (vm.BTSDataa.File != null)
            {
                List<AuxDataTypeItem> listDataType = AuxDataType.GetAllStepAuxDataType(vm.BTSDataa.File);
                List<AuxDataTypeItem> listTarget = SystemDA.GetAuxDataType(SysConfig.SysDA.ListAllStepAuxData, listDataType);
                foreach (AuxDataTypeItem type in listTarget)
                {
                    TreeGridColumnWpf column = TreeGridColumnWpf.NewColumn(vm.BTSDataa, string.Format("TreeGridColumnWpf{0}", i++), AxisType.AuxDataCol, DataType.Step, type.AuxKey, type.AuxDataTypee, type.MapAuxID);
                    if (SystemDA.Contains(SysConfig.SysDA.ListHideStepAuxData, type))
                    {
                        column.Visible = false;
                    }
                    _stepCols.Add(column);
                    _dicColStep[column.Key()] = column;
                }
            }

            // Titles for all step columns, the aux ones included, are refreshed once at the end,
            // as for the cycle set.
            foreach (var sc in _stepCols)
            {
                sc.RefreshTitle(SysConfig.SysUnit, SysConfig.SysDA.DisplayFont.Name, SysConfig.SysDA.DisplayFont.Height,
                    SysConfig.SysDA.DisplayFont.Size, dataGridView1.FontSolidColorBrush, dataGridView1.FoldFontWidth);
            }
        }
        #endregion
    }
}
