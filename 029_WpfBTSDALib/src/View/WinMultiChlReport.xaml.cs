/*
 * A WPF popup collects .nda and .ndax record files and channel entries into a list, then passes
 * them to UcMultiChlReportSetViewModel for a multi-channel report export. Entries arrive through
 * the Add dialog, by drag-and-drop onto the grid, or from other code through the public AddFile
 * overloads. Folders are searched recursively. Each change to the list renumbers the entries.
 * Export splits the list into channels and file paths, hands both to the view model, then tracks
 * its progress and finish events to update the bar and close the window.
 */
using Common;
using Common.Resource;
using Infrastructure.Core;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using WpfBTSDALib.Helpers;
using WpfBTSDALib.Models;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using WpfControl.Controls;
using WpfControl.Utils;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinMultiChlReport.xaml 的交互逻辑
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public partial class WinMultiChlReport : WindowPopup
    {
        /// <summary>
        /// Kept from the constructor but not read anywhere in this class.
        /// </summary>
        private Common.SysConfigParam _sysConfig;
        private WinStartType _startType;
        /// <summary>
        /// Created in Init when the window loads. It is null before Loaded, so AddFile callers can
        /// fill the list earlier, but export needs the window to be loaded first.
        /// </summary>
        public WpfBTSDALib.ViewModel.UcMultiChlReportSetViewModel ucMultiChlReportSetViewModel;

        /// <summary>
        /// Passed to the view model's constructor in Init, so it must be set before the window is
        /// shown to have any effect.
        /// </summary>
        public WinStartType StartType
        {
            get
            {
                return _startType;
            }

            set
            {
                if (_startType == value)
                    return;
                _startType = value;
            }
        }

        private String _outputDir;
        /// <summary>
        /// Target folder for the export. Init loads it from the MultDefaultDir key in Report.ini,
        /// and btnBrowse_Click sets it.
        /// </summary>
        public String OutputDir
        {
            get
            {
                return this._outputDir;
            }
            set
            {
                if (string.Equals(_outputDir, value, StringComparison.Ordinal))
                    return;
                _outputDir = value;
            }
        }

        private ObservableCollection<MultiChlExportFileModel> _fileList = new ObservableCollection<MultiChlExportFileModel>();
        /// <summary>
        /// The sort command replaces this collection rather than reordering it. Because of the
        /// AddINotifyPropertyChangedInterface attribute, the setter raises change notifications, so
        /// the grid rebinds to the new instance.
        /// </summary>
        public ObservableCollection<MultiChlExportFileModel> FileList
        {
            get
            {
                return this._fileList;
            }
            set
            {
                if (object.Equals(FileList, value))
                    return;
                _fileList = value;
            }
        }
        private Int32 _progressValue;
        public Int32 ProgressValue
        {
            get
            {
                return this._progressValue;
            }
            set
            {
                if (_progressValue == value)
                    return;
                _progressValue = value;
            }
        }
        private Boolean _isExporting;
        /// <summary>
        /// Set true only when StartExport reports that the export began, and reset by the finish
        /// event.
        /// </summary>
        public Boolean IsExporting
        {
            get
            {
                return this._isExporting;
            }
            set
            {
                if (_isExporting == value)
                    return;

                _isExporting = value;
            }
        }

        /// <summary>
        /// Direction flag for the next sort, true for ascending. It starts false, so the first
        /// click on a header sorts descending, and every click flips it.
        /// </summary>
        private Boolean _chlSortType;
        public Boolean ChlSortType
        {
            get
            {
                return _chlSortType;
            }
            set
            {
                if (_chlSortType == value)
                    return;
                _chlSortType = value;
            }
        }

        /// <summary>
        /// Used only when the process runs as administrator. In that case it supplies dropped file
        /// paths through a window hook instead of WPF's own drop events.
        /// </summary>
        private ElevatedFileDroper droper = new ElevatedFileDroper();
        public WinMultiChlReport(SysConfigParam sysConfig)
        {
            InitializeComponent();
            this._sysConfig = sysConfig;
            Loaded += WinMultiChlReport_Loaded;
            Closing += WinMultiChlReport_Closing;
        }

        /// <summary>
        /// The hook is removed under the same administrator test that added it in Loaded, so add
        /// and remove stay paired.
        /// </summary>
        private void WinMultiChlReport_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ElevatedFileDroper.IsAdministrator())
            {
                droper.RemoveHook();
            }
        }

        /// <summary>
        /// Init runs before DataContext is set, so OutputDir and the view model already exist when
        /// bindings first read them.
        /// </summary>
        private void WinMultiChlReport_Loaded(object sender, RoutedEventArgs e)
        {
            this.Init();
            this.DataContext = this;
            if (ElevatedFileDroper.IsAdministrator())
            {
                // Under elevation the grid's normal drop is turned off, so the same drop is not
                // handled twice. The hook is attached to the window handle that hosts the grid.
                dataGridFile.AllowDrop = false;
                droper.HwndSource = (HwndSource)HwndSource.FromVisual(dataGridFile);
                droper.AddHook();
                droper.DragDrop += Droper_DragDrop;
            }
        }

        /// <summary>
        /// Handles drops reported by the elevated hook and feeds each path through the same AddTask
        /// filter that normal drops use.
        /// </summary>
        private void Droper_DragDrop(object sender, EventArgs e)
        {
            try
            {
                var dropPoint = droper.DropPoint;
                var pt = PointFromScreen(new Point(dropPoint.X, dropPoint.Y));
                // An exception from any path, such as an unreadable folder, ends the loop. Entries
                // added before it stay in the list.
                foreach (var fileItem in droper.DropFilePaths)
                {
                    AddTask(fileItem.ToString());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void Init()
        {
            // The view model's progress and finish events are subscribed before any export can
            // start. Its DataContext is set separately from the window's own.
            this.ucMultiChlReportSetViewModel = new UcMultiChlReportSetViewModel("", this.StartType);
            this.ucMultiChlReportSetViewModel.ExportProgress += this.UcMultiChlReportSetViewModel_ExportProgress;
            this.ucMultiChlReportSetViewModel.ExportFinish += this.UcMultiChlReportSetViewModel_ExportFinish;
            this.ucMultiChlReportSet.DataContext = this.ucMultiChlReportSetViewModel;

            // A stored folder is used only if it is non-blank and still exists. Otherwise
            // OutputDir stays null and export will warn.
            string dir = Common.IniFile.Read(Path.Combine(Common.BTS.ConfigDir(), "GFReport", "Report.ini"), "Report", "MultDefaultDir", "", 1024);
            if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
            {
                this.OutputDir = dir;
            }
        }

        /// <summary>
        /// Adds a channel entry unless one with the same six identifying fields is already listed.
        /// File entries (Chl null) are skipped in the comparison, so a channel never counts as a
        /// duplicate of a file.
        /// </summary>
        public void AddFile(Common.Channel chl, String strFileName)
        {
            bool isExist = false;
            foreach (var item in this.FileList)
            {
                Channel curChl = item.Chl;
                if (curChl != null)
                {
                    // All six fields must match. Example: two entries that differ only in TestID
                    // are both kept.
                    if (curChl.SvrIP == chl.SvrIP
                       && curChl.DevType == chl.DevType
                       && curChl.DevID == chl.DevID
                       && curChl.UnitID == chl.UnitID
                       && curChl.ChlID == chl.ChlID
                       && curChl.TestID == chl.TestID)
                    {
                        isExist = true;
                        break;
                    }
                }
            }

            if (isExist)
                return;

            // The path is null because channel entries carry a Channel and a display name instead
            // of a file.
            FileList.Add(new MultiChlExportFileModel(null, chl)
            {
                Name = strFileName
            });
            RefreshIndex();
        }

        /// <summary>
        /// Adds a file entry unless the same path is already listed among file entries. The
        /// comparison is exact string equality, with no normalisation of the path.
        /// </summary>
        public void AddFile(String strFile)
        {
            bool isExist = false;
            foreach (var item in this.FileList)
            {
                if (item.Chl is null)
                {
                    if (item.FilePath == strFile)
                    {
                        isExist = true;
                        break;
                    }
                }
            }

            if (isExist)
                return;

            FileList.Add(new MultiChlExportFileModel(strFile, null));
            RefreshIndex();
        }

        /// <summary>
        /// Rewrites each entry's Index as its 1-based position. Example: after deleting the second
        /// of three entries, the remaining two become 1 and 2.
        /// </summary>
        private void RefreshIndex()
        {
            foreach (var item in this.FileList)
            {
                var index = this.FileList.IndexOf(item);
                item.Index = index + 1;
            }
        }

        /// <summary>
        /// Normal WPF drop path, used when not elevated. Each dropped item goes through AddTask, so
        /// folders and unsupported files are handled the same way as in the elevated path.
        /// </summary>
        private void dataGridFile_Drop(object sender, DragEventArgs e)
        {
            try
            {
                var fileList = e.Data.GetData(DataFormats.FileDrop) as Array;
                foreach (var fileItem in fileList)
                {
                    AddTask(fileItem.ToString());
                }


            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Decides the drag cursor from the first dropped item only. Example: dropping a.txt
        /// together with b.nda gives None, because a.txt is checked first.
        /// </summary>
        private void dataGridFile_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Reads element 0 without a count check. Any exception here is caught below
                    // and logged.
                    String strFirstFile = (e.Data.GetData(DataFormats.FileDrop) as Array).GetValue(0).ToString();

                    // 1、若选择的为文件夹的话，直接允许拖放
                    if (System.IO.Directory.Exists(strFirstFile))
                    {
                        e.Effects = DragDropEffects.Link;
                        return;
                    }

                    // 2、若为文件的话，如果是ndax或nda的话，那么也允许拖放
                    string strExtention = System.IO.Path.GetExtension(strFirstFile).ToLower();
                    // The extension was lowercased, so .NDA and .ndax both match.
                    if (strExtention == ".ndax" || strExtention == ".nda")
                    {

                        e.Effects = System.Windows.DragDropEffects.Link;
                        return;
                    }
                }
                else
                {
                    // For data that is not a FileDrop but holds a string array, the paths are
                    // added during DragEnter itself, and the method returns without changing
                    // Effects.
                    if (e.Data.GetData(typeof(string[])) is string[] files)
                    {
                        foreach (string file in files)
                        {
                            AddTask(file);
                        }
                        return;
                    }
                }

                // Reached for a FileDrop whose first item is neither a folder nor a record file,
                // and for data with no string array.
                e.Effects = System.Windows.DragDropEffects.None;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 拖动添加任务
        /// </summary>
        /// <param name="strFileName"></param>
        private void AddTask(String strFileName)
        {
            // 1、若为目录，则自动查找该目录下所有的记录文件
            if (System.IO.Directory.Exists(strFileName))
            {
                // A folder is expanded recursively. Files with any other extension are silently
                // ignored.
                this.AddFolder(strFileName);
                return;
            }

            // 2、若为文件，则进行扩展名的筛选
            string strExtention = System.IO.Path.GetExtension(strFileName).ToLower();
            if (strExtention == ".ndax" || strExtention == ".nda")
            {
                this.AddFile(strFileName);
            }
        }


        /// <summary>
        /// Adds record files from this folder first, then descends into each subfolder. Each file
        /// still goes through AddFile, so duplicates across nested drops are skipped.
        /// </summary>
        private void AddFolder(String strDir)
        {
            // 1、添加当前文件夹下的记录文件
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(strDir);

            foreach (var fileItem in di.GetFiles())
            {
                string strExtention = System.IO.Path.GetExtension(fileItem.FullName).ToLower();
                if (strExtention == ".ndax" || strExtention == ".nda")
                {
                    this.AddFile(fileItem.FullName);
                }
            }

            // 2、递归添加其子文件夹下的记录文件
            foreach (var subFolder in di.GetDirectories())
            {
                // Recursion has no depth limit. An exception from an unreadable subfolder
                // propagates to the caller's catch.
                this.AddFolder(subFolder.FullName);
            }
        }

        /// <summary>
        /// Dispatcher.Invoke marshals Close onto the window's thread, so it works even if the view
        /// model raises this event from another thread.
        /// </summary>
        private void UcMultiChlReportSetViewModel_ExportFinish(object sender, EventArgs e)
        {
            this.IsExporting = false;
            this.Dispatcher.Invoke(new Action(delegate { Close(); }));
        }

        /// <summary>
        /// Pulls the current value from the view model, because the event carries no progress data.
        /// </summary>
        private void UcMultiChlReportSetViewModel_ExportProgress(object sender, EventArgs e)
        {
            this.ProgressValue = this.ucMultiChlReportSetViewModel.ExportProgressValue;
        }

        /// <summary>
        /// Each read of this property returns a new command. The parameter picks the key: "name",
        /// "dir", or any other value for Index. Sorting does not call RefreshIndex, so a later
        /// Index sort restores the numbering from the last add or delete.
        /// </summary>
        public ICommand ChlListSort
        {
            get
            {
                return new RelayCommand<string>(
                    (head) =>
                    {
                        if (head == "name")
                        {
                            if (this.ChlSortType)
                            {
                                this.FileList = new ObservableCollection<MultiChlExportFileModel>(this.FileList.OrderBy(item => item.Name).ToList());
                            }
                            else
                            {
                                this.FileList = new ObservableCollection<MultiChlExportFileModel>(this.FileList.OrderByDescending(item => item.Name).ToList());
                            }
                        }
                        else if (head == "dir")
                        {
                            if (this.ChlSortType)
                            {
                                this.FileList = new ObservableCollection<MultiChlExportFileModel>(this.FileList.OrderBy(item => item.Dir).ToList());
                            }
                            else
                            {
                                this.FileList = new ObservableCollection<MultiChlExportFileModel>(this.FileList.OrderByDescending(item => item.Dir).ToList());
                            }
                        }
                        else
                        {
                            if (this.ChlSortType)
                            {
                                this.FileList = new ObservableCollection<MultiChlExportFileModel>(this.FileList.OrderBy(item => item.Index).ToList());
                            }
                            else
                            {
                                this.FileList = new ObservableCollection<MultiChlExportFileModel>(this.FileList.OrderByDescending(item => item.Index).ToList());
                            }
                        }
                        // Toggled after every sort, whichever column was clicked. So the direction
                        // alternates across columns, not per column.
                        this.ChlSortType = !this.ChlSortType;
                    }
                );
            }
        }

        /// <summary>
        /// 添加多个通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The folder remembered under BTS.ini key MultiChlReport opens the dialog when it
            // still exists.
            try
            {
                // 读取上次打开的文件目录
                OpenFileDialog ofd = new OpenFileDialog();
                var strLastDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "MultiChlReport");
                if (!string.IsNullOrWhiteSpace(strLastDir) && Directory.Exists(strLastDir))
                {
                    ofd.InitialDirectory = strLastDir;
                }
                ofd.Multiselect = true;//该值确定是否可以选择多个文件
                ofd.Filter = "*.nda,*.ndax|*.nda;*.ndax";
                if (ofd.ShowDialog() == true)
                {
                    // Stores the folder of ofd.FileName, the first selected file, for the next
                    // time the dialog opens.
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "MultiChlReport", System.IO.Path.GetDirectoryName(ofd.FileName));

                    foreach (var fileItem in ofd.FileNames)
                    {
                        AddFile(fileItem);
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selected items are copied first, because removing them from FileList changes
                // dataGridFile.SelectedItems while it would be enumerated.
                List<MultiChlExportFileModel> lstSelItem = new List<MultiChlExportFileModel>();
                foreach (MultiChlExportFileModel item in dataGridFile.SelectedItems)
                {
                    lstSelItem.Add(item);
                }

                foreach (var selItem in lstSelItem)
                {
                    this.FileList.Remove(selItem);
                }

                // 刷新序号
                this.RefreshIndex();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clearing needs no renumbering, because the list is empty afterwards.
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.FileList.Clear();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Picks a folder with the Windows API Code Pack folder picker, which starts at the last
        /// folder stored under BTS.ini key MultiReport.
        /// </summary>
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 读取ini中上次设置的目录
                CommonOpenFileDialog ofd = new CommonOpenFileDialog();

                var strLastDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "MultiReport");
                if (!string.IsNullOrWhiteSpace(strLastDir) && Directory.Exists(strLastDir))
                {
                    ofd.InitialDirectory = strLastDir;
                }

                ofd.IsFolderPicker = true;
                if (ofd.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "MultiReport", ofd.FileName);

                    OutputDir = ofd.FileName;
                    // Also saved to Report.ini, which Init reads, so the chosen folder comes back
                    // the next time the window opens.
                    Common.IniFile.Write(Path.Combine(Common.BTS.ConfigDir(), "GFReport", "Report.ini"), "Report", "MultDefaultDir", OutputDir);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checks that the list and the output folder are set, makes sure the folder exists, splits
        /// the list into channels and files, and starts the view model's export.
        /// </summary>
        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.FileList.Count <= 0)
                {
                    MessageBoxEx.ShowWarning(Common.Resource.Resource.exportFileEmpty, Common.Resource.Resource.warning);
                    return;
                }

                if (string.IsNullOrWhiteSpace(OutputDir))
                {
                    MessageBoxEx.ShowWarning(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.OutputDir), Common.Resource.Resource.warning);
                    return;
                }

                DirectoryInfo outputDir = new DirectoryInfo(this.OutputDir);
                // Create makes the folder, including any missing parents. If it throws, the catch
                // below logs the error, and the export does not start.
                outputDir.Create();
                if (!outputDir.Exists)
                {
                    MessageBoxEx.ShowWarning(string.Format(Common.Resource.Resource1.pathDonotExist, OutputDir), Common.Resource.Resource.warning);
                    return;
                }

                List<string> listFile = new List<string>();

                List<Channel> chls = new List<Channel>();
                List<string> names = new List<string>();

                // Entries with a Channel go to the channel lists, and names stays index-aligned
                // with chls. All other entries contribute only their FilePath.
                for (int i = 0; i < FileList.Count; i++)
                {
                    MultiChlExportFileModel item = FileList[i];
                    Channel chl = item.Chl;

                    if (chl != null)
                    {
                        chls.Add(chl);
                        names.Add(item.Name);
                    }
                    else
                    {
                        listFile.Add(item.FilePath);
                    }

                }

                // Both task overloads are set before StartExport, so one export covers channel
                // entries and file entries together.
                this.ucMultiChlReportSetViewModel.SetTask(chls, names);
                this.ucMultiChlReportSetViewModel.SetTask(listFile, this.OutputDir);

                // IsExporting changes only when the view model reports a successful start. A false
                // return leaves the window idle with no message shown here.
                var isStart = this.ucMultiChlReportSetViewModel.StartExport();
                if (isStart)
                {
                    this.IsExporting = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
