/*
 * Lets the user pick channel data files under a root folder, two directory levels deep, queue them
 * as export tasks with a cycle range, and hand the queue to a curve window or to one of two report
 * windows. Folder selection runs as a cascade of change handlers. RefreshTestNames fills the
 * test-name-directory combo, whose handlers call OnTestNameDirChanged to fill the test-name combo,
 * whose handlers call RefreshTestName to list channel files in the grid. AddSingle turns grid rows
 * into TaskParam entries in listBoxTask, keeping the queue to one directory and free of
 * duplicates. Axis, mode and cycle-mode choices go straight into _config, the SSReportWndConfig
 * shared with the child windows, which is loaded on Load and saved on a real Dispose.
 */
using Curve;
using BTS.CurrentView.QuavilorReport;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using static Common.Nda.Curve;
using ListChlItem = BTS.ViewList.ListChlItem;

namespace BTS.CurrentView
{
    public partial class LgExport : Form
    {
        #region 属性设置
        /// <summary>
        /// When false, Dispose only hides the form, so the same instance and its child windows can
        /// be shown again; set it to true before closing for good.
        /// </summary>
        private bool _allowDispose;//是否允许Disposing 还是只进行隐藏
        /// <summary>
        /// 是否允许Disposing 还是只进行隐藏
        /// </summary>
        public bool AllowDispose
        {
            get { return _allowDispose; }
            set { this._allowDispose = value; }
        }

        /// <summary>
        /// Supplies the root folder (sysSet.ExistLgTestNameRoot) and the default unit per quantity
        /// used by RefreshAxisUnit; it is also handed to the report window in ExportLg_Load.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// 系统配置文件
        /// </summary>
        public SysConfigParam SysConfig { get => _sysConfig; set => _sysConfig = value; }

        /// <summary>
        /// Window settings shared by reference with all three child windows: axis choices, mode
        /// checkboxes, cycle mode and sort order are written here as the user changes them, loaded
        /// in ExportLg_Load and saved in Dispose.
        /// </summary>
        private SSReportWndConfig _config = new SSReportWndConfig();
        /// <summary>
        /// The child windows are created once with this form and reused; each button click refills
        /// and re-shows the same instance instead of opening a new one.
        /// </summary>
        private LgExportWnd _exportWnd = new LgExportWnd();
        private RssExport _rssExportWnd = new RssExport();
        private LgCurver _curverWnd = new LgCurver();
        /// <summary>
        /// Channels to preselect. RefreshTestNames and OnTestNameDirChanged steer toward the first
        /// item's TestName, and RefreshTestName queues every listed channel whose key matches a
        /// file name. The list is cleared each time the form becomes visible, right after that
        /// refresh.
        /// </summary>
        private List<ListChlItem> _listSelectChl = new List<ListChlItem>();
        public List<ListChlItem> ListSelectChl { get => _listSelectChl; set => _listSelectChl = value; }
        /// <summary>
        /// One queued export job: the full test-name directory path, the cycle range as text, and
        /// the test name, channel key and device type read from a grid row.
        /// </summary>
        public class TaskParam
        {
            public string TestNameDir { get; set; }
            public string From { get; set; }
            public string To { get; set; }
            public string Interval { get; set; }
            public string TestName { get; set; }
            /// <summary>
            /// Channel key in the form dev_unit_chl, taken from the channel file name; DevID,
            /// UnitID and ChlID each split it again on every read.
            /// </summary>
            public string Chl { get; set; }
            public Common.DevType.type DeviceType { get; set; }
            public uint TestID { get; set; }
            /// <summary>
            /// Example: Chl "3_1_12" splits into three parts and yields 3; "3_1" has only two parts
            /// and yields 0, as does a first part that is not a number in ushort range, because
            /// TryParse leaves 0 on failure.
            /// </summary>
            public ushort DevID
            {
                get
                {
                    string[] chl = Chl.Split('_');
                    if (chl.Count() != 3)
                    {
                        return 0;
                    }
                    ushort devID = 0;
                    ushort.TryParse(chl[0], out devID);
                    return devID;
                }
            }
            /// <summary>
            /// Same split as DevID, second part; "3_300_12" yields 0 because 300 does not fit in a
            /// byte.
            /// </summary>
            public byte UnitID
            {
                get
                {
                    string[] chl = Chl.Split('_');
                    if (chl.Count() != 3)
                    {
                        return 0;
                    }
                    byte unitID = 0;
                    byte.TryParse(chl[1], out unitID);
                    return unitID;
                }
            }
            /// <summary>
            /// Third part of the key; "3_1_12" yields 12.
            /// </summary>
            public int ChlID
            {
                get
                {
                    string[] chl = Chl.Split('_');
                    if (chl.Count() != 3)
                    {
                        return 0;
                    }
                    int chlID = 0;
                    int.TryParse(chl[2], out chlID);
                    return chlID;
                }
            }
            /// <summary>
            /// Identity used by the duplicate check in AddSingle: same directory, test name and
            /// channel. From, To and Interval are ignored, so a channel re-added with a different
            /// range still counts as a duplicate.
            /// </summary>
            public bool Equal(TaskParam item)
            {
                if (item.TestNameDir == this.TestNameDir && item.TestName == this.TestName &&
                    item.Chl == this.Chl)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Display text in listBoxTask, e.g. "T1:3_1_12:1～50:1". The list box takes this text
            /// when an item is added, which is why the export handlers remove and re-add items
            /// after changing From and To.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}:{1}:{2}～{3}:{4}", TestName, Chl, From, To, Interval);
            }
        }

        /// <summary>
        /// X-axis choices, in the same order as comboBoxX's items; RefreshLanguage relies on that
        /// order to keep the selected index when the texts are rebuilt.
        /// </summary>
        private AxisType[] _curveX = new AxisType[] { AxisType.cycleTime, AxisType.energy, AxisType.cycleCount, AxisType.curCapacity, AxisType.chargEnergyCapacityRatio, AxisType.dischargEnergyCapacityRatio };
        /// <summary>
        /// Y-axis choices allowed for each X axis. Every entry of _curveX has a key here, and
        /// comboBoxX_SelectedIndexChanged looks up the current X to fill all four Y combos.
        /// </summary>
        private Dictionary<AxisType, AxisType[]> _dicCurveY = new Dictionary<AxisType, AxisType[]>()
        {
            {
                AxisType.cycleTime,
                new AxisType[]{AxisType.voltage, AxisType.curCapacity, AxisType.energy, AxisType.temperture_T1 }
            },
            {
                AxisType.energy,
                new AxisType[]{AxisType.voltage,AxisType.curCapacity}
            },
            {
                AxisType.cycleCount,
                new AxisType[]{AxisType.capacityPercent ,AxisType.energyPercent,AxisType.chargEnergyCapacityRatio,AxisType.dischargEnergyCapacityRatio ,AxisType.refreshIrChg,AxisType.refreshIrDchg}
            },
            {
                AxisType.curCapacity,
                new AxisType[]{AxisType.voltage}
            },
            {
                AxisType.chargEnergyCapacityRatio,
                new AxisType[]{AxisType.voltage,AxisType.curCapacity}
            },
            {
                AxisType.dischargEnergyCapacityRatio,
                new AxisType[]{AxisType.voltage,AxisType.curCapacity}
            }
        };
        #endregion
        #region 界面功能函数
        public LgExport()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
        }
        /// <summary>
        /// Reapplies resource texts to every caption, then rebuilds comboBoxX in the current
        /// language and passes the call on to the three child windows.
        /// </summary>
        public void RefreshLanguage()
        {
            Text = Common.Resource.Resource.exportData;
            lblRootDir.Text = Common.Resource.Resource.RootPath;
            lblTestNameDir.Text = Common.Resource.Resource.TestNameDir;
            lblTestName.Text = Common.Resource.Resource.testName;

            colTestName.HeaderText = Common.Resource.Resource.testName;
            colChl.HeaderText = Common.Resource.Resource.chl;
            colCycle.HeaderText = Common.Resource.Resource.cycleCount;

            groupBoxCycle.Text = Common.Resource.Resource.CycleOptions;
            lblFrom.Text = Common.Resource.Resource.from;
            lblTo.Text = Common.Resource.Resource.to;
            lblInterval.Text = Common.Resource.Resource.Interval;
            btnAdd.Text = Common.Resource.Resource.add;
            btnDel.Text = Common.Resource.Resource.delete;
            btnDeleteAll.Text = Common.Resource.Resource.deleteAll;

            groupBoxMode.Text = Common.Resource.Resource.mode;
            checkBoxChg.Text = Common.Resource.Resource.chg;
            checkBoxDChg.Text = Common.Resource.Resource.dchg;
            checkBoxRest.Text = Common.Resource.Resource.Rest;

            groupBoxData.Text = Common.Resource.Resource.StatisticalMethod;
            radioBtnChgDChg.Text = Common.Resource.Resource.ChgDChg;
            radioBtnDChgChg.Text = Common.Resource.Resource.DChgChg;
            radioButtonNormal.Text = Common.Resource.Resource.defaultStepType;

            groupBoxAxis.Text = Common.Resource.Resource.AxisSet;

            //option
            btnCurve.Text = Common.Resource.Resource.makeCurve;
            btnExoprt.Text = Common.Resource.Resource.exportReport;

            // The indices are saved first because clearing comboBoxX and rebuilding the Y lists
            // drops the current selections.
            int xindex = comboBoxX.SelectedIndex;
            int y1index = comboBoxY1.SelectedIndex;
            int y2index = comboBoxY2.SelectedIndex;
            int y3index = comboBoxY3.SelectedIndex;
            int y4index = comboBoxY4.SelectedIndex;
            comboBoxX.Items.Clear();
            foreach (AxisType item in _curveX)
            {
                comboBoxX.Items.Add(Common.Nda.Curve.Text(item));
            }

            // Restoring the X index raises comboBoxX_SelectedIndexChanged, which refills the four
            // Y combos in the new language and sets Y1 to index 1. The saved Y indices are applied
            // afterwards so that they override that default.
            comboBoxX.SelectedIndex = xindex;
            comboBoxY1.SelectedIndex = y1index;
            comboBoxY2.SelectedIndex = y2index;
            comboBoxY3.SelectedIndex = y3index;
            comboBoxY4.SelectedIndex = y4index;

            MenuItemAddSelect.Text = Common.Resource.Resource.addSelect;
            MenuItemAddAll.Text = Common.Resource.Resource.addAll;
            MenuItemAddSelectAll.Text = Common.Resource.Resource.allSelect;

            MenuItemSortByTimeUp.Text = Common.Resource.Resource.sortByTimeAsc;
            MenuItemSortByTimeDown.Text = Common.Resource.Resource.sortByTimeDesc;
            MenuItemSortByNameUp.Text = Common.Resource.Resource.sortByFileNameAsc;
            MenuItemSortByNameDown.Text = Common.Resource.Resource.sortByFileNameDesc;

            _curverWnd.RefreshLanguage();
            _exportWnd.RefreshLanguage();
            _rssExportWnd.RefreshLanguage();
        }

        /// <summary>
        /// Unless AllowDispose is set, disposing only hides the form and returns, leaving child
        /// windows and components untouched. On a real dispose the child windows are marked
        /// disposable too, and _config is saved so the axis, mode and sort choices persist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_allowDispose)
            {
                this.Hide();
                return;
            }

            if (_curverWnd != null)
            {
                _curverWnd.AllowDispose = true;
            }
            if (_exportWnd != null)
            {
                _exportWnd.AllowDispose = true;
            }
            if (_rssExportWnd != null)
            {
                _rssExportWnd.AllowDispose = true;
            }
            _config.Save();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the configured root folder and creates it when missing, so RefreshTestNames can
        /// enumerate it; DirectoryInfo.Create leaves an existing folder as it is.
        /// </summary>
        public void RefreshRootDir()
        {
            string rootDir = _sysConfig.sysSet.ExistLgTestNameRoot;
            txtRootDir.Text = rootDir;
            DirectoryInfo rootDirInfo = new DirectoryInfo(rootDir);
            rootDirInfo.Create();
        }

        /// <summary>
        /// True while ExportLg_Load restores saved settings. During that time the Y-combo handlers
        /// skip writing to _config, so the automatic Y1 choice made when X is set does not
        /// overwrite the saved LGAxisY1 before it is restored.
        /// </summary>
        private bool _isLoading = false;
        private void ExportLg_Load(object sender, EventArgs e)
        {
            try
            {
                _isLoading = true;


                // Settings must be loaded before the child windows receive _config and before any
                // control below is set from it.
                _config.Load();

                // The curve and Rss windows receive _config through their SysConfig property,
                // while the report window gets both the system config and _config.
                _curverWnd.SysConfig = _config;
                _exportWnd.SysConfig = _sysConfig;
                _exportWnd.WndConfig = _config;
                _rssExportWnd.SysConfig = this._config;

                AnimateChangeStateManager.Animate(_exportWnd, btnExoprt);
                AnimateChangeStateManager.Animate(_curverWnd, btnCurve);
                AnimateChangeStateManager.Animate(_rssExportWnd, btnExportRss);

                // The root folder is set first because RefreshTestNames reads txtRootDir.Text.
                RefreshRootDir();
                RefreshTestNames();

                foreach (AxisType item in _curveX)
                {
                    comboBoxX.Items.Add(Common.Nda.Curve.Text(item));
                }



                // Setting the X text raises comboBoxX_SelectedIndexChanged, which fills the Y
                // combos. This must happen before the saved Y texts are applied, or those texts
                // would find no matching items.
                if (_config.LGAxisX != AxisType.none)
                {
                    comboBoxX.Text = Common.Nda.Curve.Text(_config.LGAxisX);
                }
                else
                {
                    comboBoxX.SelectedIndex = 0;
                }



                if (_config.LGAxisY1 != AxisType.none)
                {
                    comboBoxY1.Text = Common.Nda.Curve.Text(_config.LGAxisY1);
                }
                if (_config.LGAxisY2 != AxisType.none)
                {
                    comboBoxY2.Text = Common.Nda.Curve.Text(_config.LGAxisY2);
                }
                if (_config.LGAxisY3 != AxisType.none)
                {
                    comboBoxY3.Text = Common.Nda.Curve.Text(_config.LGAxisY3);
                }
                if (_config.LGAxisY4 != AxisType.none)
                {
                    comboBoxY4.Text = Common.Nda.Curve.Text(_config.LGAxisY4);
                }
                // Any change to Checked raises the checkbox handlers, which write the same value
                // back into _config.
                if (_config.LGCCModeChecked)
                {
                    checkBoxChg.Checked = true;
                }
                else
                {
                    checkBoxChg.Checked = false;
                }
                if (_config.LGDCModeChecked)
                {
                    checkBoxDChg.Checked = true;
                }
                else
                {
                    checkBoxDChg.Checked = false;
                }
                if (_config.LGRestModeChecked)
                {
                    checkBoxRest.Checked = true;
                }
                else
                {
                    checkBoxRest.Checked = false;
                }
                // Checking a radio button raises its handler, which reloads the grid for that
                // cycle mode and stores the mode again.
                if (_config.LGCycleMode == Common.Nda.Curve.CycleMode.ccModeFirst)
                {
                    radioBtnChgDChg.Checked = true;
                }
                else if (_config.LGCycleMode == Common.Nda.Curve.CycleMode.DCModeFirst)
                {
                    radioBtnDChgChg.Checked = true;
                }
                else
                {
                    radioButtonNormal.Checked = true;
                }
                _isLoading = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Each time the form is shown, the radio buttons are reset from _config and the folder
        /// lists are reloaded, which also empties the task queue. _listSelectChl is cleared only
        /// after the reload, so a preselection set before showing applies to this showing only.
        /// </summary>
        private void LgExport_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (_config.LGCycleMode == Common.Nda.Curve.CycleMode.ccModeFirst)
                {
                    radioBtnChgDChg.Checked = true;
                }
                else if (_config.LGCycleMode == Common.Nda.Curve.CycleMode.DCModeFirst)
                {
                    radioBtnDChgChg.Checked = true;
                }
                else
                {
                    radioButtonNormal.Checked = true;
                }
                RefreshTestNames();
                _listSelectChl.Clear();
            }
        }
        #endregion

        /// <summary>
        /// Each sort choice stores the order in _config and reloads both folder combos; the reload
        /// also clears the grid and the task queue.
        /// </summary>
        private void MenuItemSortByTimeUp_Click(object sender, EventArgs e)
        {
            _config.LgTestNameSortType = SSReportWndConfig.SortType.CreateTimeAsc;
            RefreshTestNames();
        }

        private void MenuItemSortByTimeDown_Click(object sender, EventArgs e)
        {
            _config.LgTestNameSortType = SSReportWndConfig.SortType.CreateTimeDesc;
            RefreshTestNames();
        }

        private void MenuItemSortByNameUp_Click(object sender, EventArgs e)
        {
            _config.LgTestNameSortType = SSReportWndConfig.SortType.FileNameAsc;
            RefreshTestNames();
        }

        private void MenuItemSortByNameDown_Click(object sender, EventArgs e)
        {
            _config.LgTestNameSortType = SSReportWndConfig.SortType.FileNameDesc;
            RefreshTestNames();
        }

        /// <summary>
        /// Ticks only the menu item that matches the stored sort order; all four are cleared first
        /// so an earlier tick does not stay.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            MenuItemSortByTimeUp.Checked = false;
            MenuItemSortByTimeDown.Checked = false;
            MenuItemSortByNameUp.Checked = false;
            MenuItemSortByNameDown.Checked = false;

            if (_config.LgTestNameSortType == SSReportWndConfig.SortType.CreateTimeAsc)
            {
                MenuItemSortByTimeUp.Checked = true;
            }
            if (_config.LgTestNameSortType == SSReportWndConfig.SortType.CreateTimeDesc)
            {
                MenuItemSortByTimeDown.Checked = true;
            }
            if (_config.LgTestNameSortType == SSReportWndConfig.SortType.FileNameAsc)
            {
                MenuItemSortByNameUp.Checked = true;
            }
            if (_config.LgTestNameSortType == SSReportWndConfig.SortType.FileNameDesc)
            {
                MenuItemSortByNameDown.Checked = true;
            }
        }

        /// <summary>
        /// Rebuilds the directory combo from the root folder's subdirectories in the stored order,
        /// after clearing the test combo, grid and task queue. With a preselection, the first
        /// directory that contains a subfolder named after the first preselected channel's TestName
        /// is chosen; otherwise the first directory. Setting Text raises the combo's change
        /// handlers, which carry the cascade on into OnTestNameDirChanged. Exceptions are logged
        /// and leave the combos empty.
        /// </summary>
        private void RefreshTestNames()
        {
            try
            {
                comboBoxTestNameDir.Items.Clear();
                comboBoxTestNameDir.Text = string.Empty;
                comboBoxTestName.Items.Clear();
                comboBoxTestName.Text = string.Empty;
                dataGridViewTest.Rows.Clear();
                listBoxTask.Items.Clear();
                DirectoryInfo root = new DirectoryInfo(txtRootDir.Text);

                List<DirectoryInfo> directs = new List<DirectoryInfo>();
                foreach (DirectoryInfo item in root.GetDirectories())
                {
                    directs.Add(item);
                }
                // Creation-time orders use LINQ; the two name orders use DirectorySort with
                // FileOrder.Create in ascending or descending direction. Any other stored value
                // keeps the order GetDirectories returned.
                if (_config.LgTestNameSortType == SSReportWndConfig.SortType.CreateTimeDesc)
                {
                    directs = directs.OrderByDescending(table => table.CreationTime).ToList();
                }
                else if (_config.LgTestNameSortType == SSReportWndConfig.SortType.CreateTimeAsc)
                {
                    directs = directs.OrderBy(table => table.CreationTime).ToList();
                }
                else if (_config.LgTestNameSortType == SSReportWndConfig.SortType.FileNameAsc)
                {
                    DirectoryInfo[] dirs = directs.ToArray();
                    Array.Sort(dirs, new DirectorySort(FileOrder.Create));
                    directs.Clear();
                    directs.AddRange(dirs);
                }
                else if (_config.LgTestNameSortType == SSReportWndConfig.SortType.FileNameDesc)
                {
                    DirectoryInfo[] dirs = directs.ToArray();
                    Array.Sort(dirs, new DirectorySort(FileOrder.Create, FileAsc.Descending));
                    directs.Clear();
                    directs.AddRange(dirs);
                }
                if (directs.Count > 0)
                {
                    foreach (DirectoryInfo item in directs)
                    {
                        comboBoxTestNameDir.Items.Add(item.Name);
                        if (_listSelectChl.Count > 0)
                        {
                            foreach (DirectoryInfo testName in item.GetDirectories())
                            {
                                // The SelectedIndex check keeps the first match: once Text equals
                                // an item the combo selects it, and later directories are skipped.
                                if (_listSelectChl[0].TestName == testName.Name && comboBoxTestNameDir.SelectedIndex < 0)
                                {
                                    comboBoxTestNameDir.Text = item.Name;
                                }
                            }
                        }
                    }
                    // With no match, or no preselection, the first directory in sort order is
                    // used. With no directories at all the combo stays empty.
                    if (comboBoxTestNameDir.SelectedIndex == -1)
                    {
                        comboBoxTestNameDir.Text = directs[0].Name;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The combo is editable, so its text can be partial while typing; the Exists check avoids
        /// enumerating a folder that is not there.
        /// </summary>
        private void comboBoxTestNameDir_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(txtRootDir.Text + "\\" + comboBoxTestNameDir.Text);
                if (dir.Exists)
                {
                    OnTestNameDirChanged();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxTestNameDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                OnTestNameDirChanged();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Lists the test-name folders inside the chosen directory, sorted by the same rules as
        /// RefreshTestNames, and selects one, which raises comboBoxTestName's handlers and so
        /// reaches RefreshTestName. A folder named like the first preselected channel's TestName
        /// wins; otherwise the first folder is used. If the directory has no subfolders the grid is
        /// cleared, since no other handler would do it.
        /// </summary>
        private void OnTestNameDirChanged()
        {
            DirectoryInfo dirs = new DirectoryInfo(txtRootDir.Text + "\\" + comboBoxTestNameDir.Text);
            List<DirectoryInfo> directs = new List<DirectoryInfo>();
            foreach (DirectoryInfo item in dirs.GetDirectories())
            {
                directs.Add(item);
            }
            if (_config.LgTestNameSortType == SSReportWndConfig.SortType.CreateTimeDesc)
            {
                directs = directs.OrderByDescending(table => table.CreationTime).ToList();
            }
            else if (_config.LgTestNameSortType == SSReportWndConfig.SortType.CreateTimeAsc)
            {
                directs = directs.OrderBy(table => table.CreationTime).ToList();
            }
            else if (_config.LgTestNameSortType == SSReportWndConfig.SortType.FileNameAsc)
            {
                DirectoryInfo[] dirss = directs.ToArray();
                Array.Sort(dirss, new DirectorySort(FileOrder.Create));
                directs.Clear();
                directs.AddRange(dirss);
            }
            else if (_config.LgTestNameSortType == SSReportWndConfig.SortType.FileNameDesc)
            {
                DirectoryInfo[] dirss = directs.ToArray();
                Array.Sort(dirss, new DirectorySort(FileOrder.Create, FileAsc.Descending));
                directs.Clear();
                directs.AddRange(dirss);
            }
            comboBoxTestName.Items.Clear();
            foreach (DirectoryInfo item in directs)
            {
                comboBoxTestName.Items.Add(item.Name);
                if (_listSelectChl.Count > 0)
                {
                    if (_listSelectChl[0].TestName == item.Name)
                    {
                        // Items.Count - 1 is the index of the item just added, so the match is
                        // selected as soon as it appears.
                        comboBoxTestName.SelectedIndex = comboBoxTestName.Items.Count - 1;
                    }
                }
            }
            if (comboBoxTestName.SelectedIndex == -1)
            {
                if (comboBoxTestName.Items.Count > 0)
                {
                    if (directs.Count > 0)
                    {
                        comboBoxTestName.Text = directs[0].Name;
                    }
                }
                else
                {
                    dataGridViewTest.Rows.Clear();
                }
            }
        }

        /// <summary>
        /// Same guard as for the directory combo: only an existing folder is listed.
        /// </summary>
        private void comboBoxTestName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(
                txtRootDir.Text + "\\" +
                comboBoxTestNameDir.Text + "\\" + comboBoxTestName.Text);
                if (dir.Exists)
                {
                    RefreshTestName();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxTestName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                RefreshTestName();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the grid with one row per extensionless file in the chosen test folder, sorted by
        /// FileSort with FileOrder.Create. Each such file is read as an INI file: its name is the
        /// channel key, and its CHLINFO section supplies the test name, device type and cycle
        /// count. Matching channels from _listSelectChl are queued at once through AddSingle.
        /// </summary>
        private void RefreshTestName()
        {
            DirectoryInfo dirInfo = new DirectoryInfo(txtRootDir.Text + "\\" +
                comboBoxTestNameDir.Text + "\\" + comboBoxTestName.Text);
            dataGridViewTest.Rows.Clear();
            FileInfo[] fileInfos = dirInfo.GetFiles();
            Array.Sort(fileInfos, new FileSort(FileOrder.Create));
            foreach (FileInfo file in fileInfos)
            {
                if (!Path.HasExtension(file.FullName))
                {
                    dataGridViewTest.Rows.Add();
                    DataGridViewRow dr = dataGridViewTest.Rows[dataGridViewTest.RowCount - 1];
                    dr.Cells[colChl.Name].Value = file.Name;
                    string filePath = file.FullName;
                    dr.Cells[colTestName.Name].Value = IniFile.Read(filePath, "CHLINFO", "testName");
                    // The cycle count depends on the statistics mode. Default mode always shows
                    // 999, while charge-first and discharge-first each read their own key. A
                    // missing key reads as "0", which is also shown as 999.
                    string cycle = "999";
                    if (radioBtnChgDChg.Checked)
                    {
                        cycle = IniFile.Read(filePath, "CHLINFO", "chgFirstCycleNum", "0");
                    }
                    else if (radioBtnDChgChg.Checked)
                    {
                        cycle = IniFile.Read(filePath, "CHLINFO", "dischgFirstCycleNum", "0");
                    }

                    if (cycle == "0")
                    {
                        cycle = "999";
                    }
                    dr.Cells[colCycle.Name].Value = cycle;
                    dr.Cells[colDevType.Name].Value = IniFile.ReadInt(filePath, "CHLINFO", "devType", "24");
                    // txtTo is updated for every row, so after the loop it holds the last row's
                    // cycle count, e.g. 999 in default mode.
                    txtTo.Text = dr.Cells[colCycle.Name].Value.ToString();

                    foreach (ListChlItem item in _listSelectChl)
                    {
                        // Preselected channels are matched by rebuilding the dev_unit_chl key; for
                        // example DevID 3, UnitID 1 and ChlID 12 match file "3_1_12".
                        if (string.Format("{0}_{1}_{2}", item.Chl.DevID, item.Chl.UnitID, item.Chl.ChlID) == file.Name)
                        {
                            AddSingle(dr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The grid is reloaded first because its cycle column depends on the checked mode, then
        /// the mode is stored. Only the newly checked button acts, since the button being unchecked
        /// also raises CheckedChanged.
        /// </summary>
        private void radioButtonNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNormal.Checked)
            {
                RefreshTestName();
                _config.LGCycleMode = Common.Nda.Curve.CycleMode.normal;
            }
        }

        private void radioBtnChgDChg_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnChgDChg.Checked)
            {
                RefreshTestName();
                _config.LGCycleMode = Common.Nda.Curve.CycleMode.ccModeFirst;
            }
        }

        private void radioBtnDChgChg_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnDChgChg.Checked)
            {
                RefreshTestName();
                _config.LGCycleMode = Common.Nda.Curve.CycleMode.DCModeFirst;
            }
        }

        /// <summary>
        /// The mode checkboxes only record their state in _config; on this form only ExportLg_Load
        /// reads it back.
        /// </summary>
        private void checkBoxChg_CheckedChanged(object sender, EventArgs e)
        {
            _config.LGCCModeChecked = checkBoxChg.Checked;
        }

        private void checkBoxDChg_CheckedChanged(object sender, EventArgs e)
        {
            _config.LGDCModeChecked = checkBoxDChg.Checked;
        }

        private void checkBoxRest_CheckedChanged(object sender, EventArgs e)
        {
            _config.LGRestModeChecked = checkBoxRest.Checked;
        }

        /// <summary>
        /// Double-click, the Add button and the add-selected menu item all queue the selected grid
        /// rows through AddTask.
        /// </summary>
        private void dataGridViewTest_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AddTask();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddTask();
        }

        private void MenuItemAddSelect_Click(object sender, EventArgs e)
        {
            AddTask();
        }

        /// <summary>
        /// Only selects every row; queuing them is left to another add action.
        /// </summary>
        private void MenuItemAddSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewTest.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns with no change when no row is selected; otherwise it queues every row, selected
        /// or not.
        /// </summary>
        private void MenuItemAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewTest.SelectedRows.Count <= 0)
                {
                    return;
                }
                foreach (DataGridViewRow row in dataGridViewTest.Rows)
                {
                    AddSingle(row);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Walks all rows and keeps the selected ones, which queues them in grid order.
        /// </summary>
        private void AddTask()
        {
            try
            {
                if (dataGridViewTest.SelectedRows.Count <= 0)
                {
                    return;
                }
                foreach (DataGridViewRow row in dataGridViewTest.Rows)
                {
                    if (row.Selected)
                    {
                        AddSingle(row);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a task from the row and the current cycle fields and appends it to the queue. Two
        /// rules keep the queue consistent. Every task must share the same full directory path, so
        /// a row from another test folder is logged and dropped at the first mismatch. A task
        /// already queued (see TaskParam.Equal) is logged and skipped.
        /// </summary>
        private void AddSingle(DataGridViewRow row)
        {
            TaskParam task = new TaskParam();
            task.TestNameDir = txtRootDir.Text + "\\" +
                    comboBoxTestNameDir.Text + "\\" + comboBoxTestName.Text;
            task.From = txtFrom.Text;
            task.To = txtTo.Text;
            task.Interval = txtInterval.Text;
            task.TestName = row.Cells[colTestName.Name].Value.ToString();
            task.Chl = row.Cells[colChl.Name].Value.ToString();
            // The cell is expected to hold the integer that RefreshTestName stored from
            // IniFile.ReadInt; it is unboxed and cast to the device type enum.
            task.DeviceType = (Common.DevType.type)((int)row.Cells[colDevType.Name].Value);
            bool exist = false;
            // All queued items share one directory, so a differing path triggers the return at the
            // very first item.
            foreach (TaskParam item in listBoxTask.Items)
            {
                if (item.TestNameDir != task.TestNameDir)
                {
                    LogFile.LogDebug(string.Format("任务{0}测试名目录：{1}，与原有任务测试名目录不一致:{2}", task.ToString(), task.TestNameDir, item.TestNameDir));
                    return;
                }
                if (item.Equal(task))
                {
                    exist = true;
                    break;
                }
            }
            if (exist)
            {
                LogFile.LogDebug(string.Format("任务{0}已经存在", task.ToString()));
                return;
            }

            listBoxTask.Items.Add(task);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Selected items are copied first because removing items changes SelectedItems
                // while it is being enumerated.
                List<object> removeObject = new List<object>();
                foreach (object item in listBoxTask.SelectedItems)
                {
                    removeObject.Add(item);
                }
                foreach (object item in removeObject)
                {
                    listBoxTask.Items.Remove(item);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                listBoxTask.Items.Clear();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes only the item at SelectedIndex, which is the first selected item when several
        /// are selected.
        /// </summary>
        private void listBoxTask_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.listBoxTask.SelectedIndex >= 0)
                {
                    this.listBoxTask.Items.RemoveAt(this.listBoxTask.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the whole Y side whenever X changes. The X unit list is refreshed and X is
        /// stored in _config. Then each Y combo gets an empty first entry, meaning unused, followed
        /// by the Y types allowed for this X, and Y1 is set to the first real type. The Y unit
        /// combos are emptied, and Y1's is refilled at once through its handler.
        /// </summary>
        private void comboBoxX_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AxisType curX = RefreshAxisUnit(comboBoxX, comboBoxXUnit);
                _config.LGAxisX = curX;

                // A cycle-count X forces charge, discharge and rest all on and locks them; other X
                // types unlock them but keep their current state.
                if (curX == AxisType.cycleCount)
                {
                    checkBoxChg.Checked = true;
                    checkBoxDChg.Checked = true;
                    checkBoxRest.Checked = true;
                    checkBoxChg.Enabled = false;
                    checkBoxDChg.Enabled = false;
                    checkBoxRest.Enabled = false;
                }
                else
                {
                    checkBoxChg.Enabled = true;
                    checkBoxDChg.Enabled = true;
                    checkBoxRest.Enabled = true;
                }
                comboBoxY1.Items.Clear();
                comboBoxY2.Items.Clear();
                comboBoxY3.Items.Clear();
                comboBoxY4.Items.Clear();
                comboBoxY1.Items.Add("");
                comboBoxY2.Items.Add("");
                comboBoxY3.Items.Add("");
                comboBoxY4.Items.Add("");
                comboBoxY1Unit.Items.Clear();
                comboBoxY2Unit.Items.Clear();
                comboBoxY3Unit.Items.Clear();
                comboBoxY4Unit.Items.Clear();
                // Throws KeyNotFoundException for an X type that has no entry in _dicCurveY; the
                // catch below logs it.
                foreach (AxisType item in _dicCurveY[curX])
                {
                    comboBoxY1.Items.Add(Common.Nda.Curve.Text(item));
                    comboBoxY2.Items.Add(Common.Nda.Curve.Text(item));
                    comboBoxY3.Items.Add(Common.Nda.Curve.Text(item));
                    comboBoxY4.Items.Add(Common.Nda.Curve.Text(item));
                }
                comboBoxY1.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Refreshes Y1's units and stores the choice, except during ExportLg_Load, when the stored
        /// value is about to be restored.
        /// </summary>
        private void comboBoxY1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AxisType curY = RefreshAxisUnit(comboBoxY1, comboBoxY1Unit);
                if (!_isLoading)
                {
                    _config.LGAxisY1 = curY;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxY2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AxisType curY = RefreshAxisUnit(comboBoxY2, comboBoxY2Unit);
                if (!_isLoading)
                {
                    _config.LGAxisY2 = curY;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxY3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AxisType curY = RefreshAxisUnit(comboBoxY3, comboBoxY3Unit);
                if (!_isLoading)
                {
                    _config.LGAxisY3 = curY;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void comboBoxY4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AxisType curY = RefreshAxisUnit(comboBoxY4, comboBoxY4Unit);
                if (!_isLoading)
                {
                    _config.LGAxisY4 = curY;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills combUnit for the axis named in combAxis and returns that axis type. Cycle count
        /// and cycle time each get one fixed entry. Other quantities get every non-blank unit among
        /// 15 consecutive UnitIndex values starting at the quantity's unit type, with the system
        /// default unit preselected by its text.
        /// </summary>
        private AxisType RefreshAxisUnit(ComboBox combAxis, ComboBox combUnit)
        {
            combUnit.Items.Clear();
            AxisType curX = Common.Nda.Curve.TextToType(combAxis.Text);

            if (curX == AxisType.cycleCount)
            {
                combUnit.Items.Add(Common.Resource.Resource.cycleCount);
                combUnit.SelectedIndex = 0;
            }
            else if (curX == AxisType.cycleTime)
            {
                combUnit.Items.Add(Common.Unit.GetUnit(Common.Unit.UnitIndex.time));
                combUnit.SelectedIndex = 0;
            }
            else
            {
                Common.Unit.type unitType = Common.Nda.Curve.UnitType(curX);

                for (int i = 0; i < 15; i++)
                {
                    string unit = Common.Unit.GetUnit((Common.Unit.UnitIndex)(i + (int)unitType));
                    if (!string.IsNullOrWhiteSpace(unit))
                    {
                        combUnit.Items.Add(unit);
                    }
                }
                string unitDefault = _sysConfig.SysUnit.GetUnitStr(unitType);

                combUnit.Text = unitDefault;
            }
            return curX;
        }

        /// <summary>
        /// Needs at least one queued task. The curve window is refilled with the queue and the
        /// current axis choices, then brought forward: an already visible window is restored from
        /// minimized to maximized and activated; otherwise it is shown.
        /// </summary>
        private void btnCurve_Click(object sender, EventArgs e)
        {
            if (listBoxTask.Items.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.pleaseSelectChl);
                return;
            }
            CurverItem curver = GetCurver();
            List<TaskParam> tasks = GetTasks();
            _curverWnd.ResetItems(tasks, curver);
            if (_curverWnd.Visible)
            {
                if (_curverWnd.WindowState == FormWindowState.Minimized)
                {
                    _curverWnd.WindowState = FormWindowState.Maximized;
                }
                _curverWnd.Activate();
                return;
            }
            _curverWnd.Show();
            if (_curverWnd.WindowState == FormWindowState.Minimized)
            {
                _curverWnd.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Copies the queued TaskParam objects into a new list. The tasks themselves are shared, so
        /// changes made to them also show up in the list box items.
        /// </summary>
        private List<TaskParam> GetTasks()
        {
            List<TaskParam> tasks = new List<TaskParam>();
            foreach (object item in listBoxTask.Items)
            {
                if (item is TaskParam)
                {
                    TaskParam task = (TaskParam)item;
                    tasks.Add(task);
                }
            }
            return tasks;
        }

        /// <summary>
        /// Turns the axis combos into a CurverItem: the X type and unit, plus one line per Y combo
        /// whose text maps to a type other than none, colored red, green, blue and orchid for Y1 to
        /// Y4. With every Y combo unused, a voltage line in volts on Y1 is added so the curve
        /// always has a line.
        /// </summary>
        private CurverItem GetCurver()
        {
            CurverItem curver = new CurverItem();
            curver.XType = Common.Nda.Curve.TextToType(comboBoxX.Text);
            curver.UnitIndex = Common.Unit.GetIndex(comboBoxXUnit.Text);
            AxisType type = Common.Nda.Curve.TextToType(comboBoxY1.Text);
            if (type != AxisType.none)
            {
                CurverLineItem item = new CurverLineItem();
                item.YAxisType = "Y1";
                item.ParamType = type;
                item.UnitIndex = Common.Unit.GetIndex(comboBoxY1Unit.Text);
                item.ForeColor = System.Drawing.Color.Red;
                curver.YName.Add(item);
            }
            type = Common.Nda.Curve.TextToType(comboBoxY2.Text);
            if (type != AxisType.none)
            {
                CurverLineItem item = new CurverLineItem();
                item.YAxisType = "Y2";
                item.ParamType = type;
                item.UnitIndex = Common.Unit.GetIndex(comboBoxY2Unit.Text);
                item.ForeColor = System.Drawing.Color.Green;
                curver.YName.Add(item);
            }
            type = Common.Nda.Curve.TextToType(comboBoxY3.Text);
            if (type != AxisType.none)
            {
                CurverLineItem item = new CurverLineItem();
                item.YAxisType = "Y3";
                item.ParamType = type;
                item.UnitIndex = Common.Unit.GetIndex(comboBoxY3Unit.Text);
                item.ForeColor = System.Drawing.Color.Blue;
                curver.YName.Add(item);
            }
            type = Common.Nda.Curve.TextToType(comboBoxY4.Text);
            if (type != AxisType.none)
            {
                CurverLineItem item = new CurverLineItem();
                item.YAxisType = "Y4";
                item.ParamType = type;
                item.UnitIndex = Common.Unit.GetIndex(comboBoxY4Unit.Text);
                item.ForeColor = System.Drawing.Color.Orchid;
                curver.YName.Add(item);
            }
            if (curver.YName.Count == 0)
            {
                CurverLineItem item = new CurverLineItem();
                item.YAxisType = "Y1";
                item.ParamType = AxisType.voltage;
                item.UnitIndex = Common.Unit.UnitIndex.v_V;
                item.ForeColor = System.Drawing.Color.Red;
                curver.YName.Add(item);
            }
            return curver;
        }

        /// <summary>
        /// While the report window is idle, the queue is checked and sent to it with the parsed
        /// range; during an export the queue is left alone. Unparsable From or To become 0, and an
        /// unparsable interval becomes 1; for example From "", To "50" and Interval "" give 0, 50
        /// and 1.
        /// </summary>
        private void btnExoprt_Click(object sender, EventArgs e)
        {
            //导出报表
            if (!_exportWnd.IsExporting)
            {
                if (listBoxTask.Items.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.pleaseSelectChl);
                    return;
                }
                List<TaskParam> tasks = GetTasks();
                int from = 0;
                int.TryParse(txtFrom.Text, out from);
                int to = 0;
                int.TryParse(txtTo.Text, out to);
                int interval = 1;
                if (!int.TryParse(txtInterval.Text, out interval))
                {
                    interval = 1;
                }
                // From and To are written into each task so its list text matches the range sent,
                // and removing and re-adding the item refreshes that text. Because tasks is a
                // separate list, each item moves to the end in turn and the final order stays the
                // same. Interval is passed separately and is not stored in the tasks.
                foreach (TaskParam item in tasks)
                {
                    item.From = from.ToString();
                    item.To = to.ToString();
                    listBoxTask.Items.Remove(item);
                    listBoxTask.Items.Add(item);
                }
                _exportWnd.SetTask(tasks, from, to, interval);
            }
            // Reached even without new tasks, so a click during an export just brings the report
            // window forward. A minimized window is restored to Normal here, unlike the curve
            // window, which is maximized.
            if (_exportWnd.Visible)
            {
                if (_exportWnd.WindowState == FormWindowState.Minimized)
                {
                    _exportWnd.WindowState = FormWindowState.Normal;
                }
                _exportWnd.Activate();
                return;
            }
            _exportWnd.Show();
            if (_exportWnd.WindowState == FormWindowState.Minimized)
            {
                _exportWnd.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Every group box shares this paint handler for drawing its border.
        /// </summary>
        private void grpBorderColor_Paint(object sender, PaintEventArgs e)
        {
            Common.BorderColor.grpBorderColor(sender);
        }

        /// <summary>
        /// Same flow as the report export but without an interval; the Rss window receives only the
        /// range.
        /// </summary>
        private void btnExportRss_Click(object sender, EventArgs e)
        {
            //导出报表
            if (!_rssExportWnd.IsExporting)
            {
                if (listBoxTask.Items.Count == 0)
                {
                    MessageBox.Show(Resource.pleaseSelectChl);
                    return;
                }
                List<TaskParam> tasks = GetTasks();
                int from = 0;
                int.TryParse(txtFrom.Text, out from);
                int to = 0;
                int.TryParse(txtTo.Text, out to);

                foreach (TaskParam item in tasks)
                {
                    item.From = from.ToString();
                    item.To = to.ToString();
                    listBoxTask.Items.Remove(item);
                    listBoxTask.Items.Add(item);
                }
                _rssExportWnd.SetTask(tasks, from, to);
            }
            if (_rssExportWnd.Visible)
            {
                if (_rssExportWnd.WindowState == FormWindowState.Minimized)
                {
                    _rssExportWnd.WindowState = FormWindowState.Normal;
                }
                _rssExportWnd.Activate();
                return;
            }
            _rssExportWnd.Show();
            if (_rssExportWnd.WindowState == FormWindowState.Minimized)
            {
                _rssExportWnd.WindowState = FormWindowState.Normal;
            }
        }
    }
}
