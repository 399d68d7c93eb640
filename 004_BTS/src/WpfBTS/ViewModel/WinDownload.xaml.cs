/*
 * Keeps the list of download records for a WPF window and exposes commands that act on them: clear
 * finished entries, open a saved file or its folder, cancel, pause or resume, restart, delete
 * tasks with or without their files, and select all. Each command property builds a new
 * RelayCommand on every get, and the commands read DownloadList through the property rather than
 * holding their own copy. Every command that removes a record disposes its TaskBtsdaEx first and
 * then takes the record out of the shared list. The restart and delete commands act on records
 * whose IsSelected is set, and their can-execute checks are true only when at least one such
 * record exists.
 */
using static BTSDALib.BTSData;
using Common;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using WpfCommon;
using WpfCommon.Models;
using static WpfCommon.RuntimeData;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using BTSDALib;
using System.Diagnostics;
using System.Windows.Input;
using Infrastructure.Utils;
using Infrastructure.Core;
using System.Windows;
using WpfBTS.Models;
using System.ComponentModel;

namespace WpfBTS.ViewModel
{
    public class WinDownloadViewModel : INotifyPropertyChanged
    {
        public ThreadSafeObservableCollection<DownloadRecord> DownloadList
        {
            get { return _downloadList; }
            set
            {
                // Equals compares the collection references, so assigning the list already held
                // does nothing and raises no events.
                if (Equals(DownloadList, value)) return;
                _downloadList = value;
                // Raising the command names makes bindings call the getters again, and the new
                // commands' can-execute checks then read the replacement list.
                OnPropertyChanged(new PropertyChangedEventArgs("ClearDownloadListCmd"));
                OnPropertyChanged(new PropertyChangedEventArgs("CancelDownloadCmd"));
                OnPropertyChanged(new PropertyChangedEventArgs("RedownloadCmd"));
                OnPropertyChanged(new PropertyChangedEventArgs("DeleteTaskAndFileCmd"));
                OnPropertyChanged(new PropertyChangedEventArgs("DeleteTaskCmd"));
                OnPropertyChanged(new PropertyChangedEventArgs("AllSelectedCmd"));
                OnPropertyChanged(new PropertyChangedEventArgs("DownloadList"));
            }
        }

        public ICommand ClearDownloadListCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Only DONE, DOWNLOAD_ERR and CANCELED entries are cleared, so downloads still
                    // in progress stay in the list. ToList copies the matches, so removing items
                    // in the loop does not change the sequence being enumerated.
                    var list = DownloadList.Where(item => item.DownloadStatus == DownloadStatusType.DONE || item.DownloadStatus == DownloadStatusType.DOWNLOAD_ERR || item.DownloadStatus == DownloadStatusType.CANCELED).ToList();
                    foreach (var item in list)
                    {
                        item.TaskBtsdaEx.Dispose();
                        DownloadList.Remove(item);
                    }
                });
            }
        }

        public ICommand OpenFileCmd
        {
            get
            {
                return new RelayCommand<DownloadRecord>(r =>
                {
                    try
                    {
                        // A null record or a path with no file behind it does nothing. Any
                        // exception from starting a process is caught and logged, so the window
                        // stays open.
                        if (r == null)
                            return;
                        var path = r.SavePath;
                        if (File.Exists(path))
                        {
                            string exte = Path.GetExtension(path).ToUpper();
                            // The extension is upper-cased, so ".ndax" and ".NDAX" both match.
                            // These files open in BTSDA.exe from the application's base folder,
                            // with the quoted path followed by a LANGUAGE marker. For example, a
                            // configured language with numeric value 1 appends "####LANGUAGE=1".
                            // Other file types go to Process.Start, which lets the shell choose
                            // the program.
                            if (exte == ".NDAX" || exte == ".NDA")
                            {
                                System.Diagnostics.Process.Start("\"" + AppDomain.CurrentDomain.BaseDirectory + "\\BTSDA.exe\"", "\"" + path + "\"" +
                                    "####LANGUAGE=" + ((int)SysConfig.Language).ToString());
                            }
                            else
                            {
                                Process.Start(path);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(string.Format("OpenFileCmd:{0}", ex.ToString()));
                    }
                });
            }
        }



        public ICommand OpenFolderCmd
        {
            get
            {
                return new RelayCommand<DownloadRecord>(r =>
                {
                    if (r == null)
                        return;
                    var path = r.SavePath;
                    var pro = new Process();
                    pro.StartInfo.FileName = "explorer";
                    // When the file exists, explorer's /select switch opens its folder with the
                    // file highlighted. Otherwise only the directory opens, and a null from
                    // GetDirectoryName becomes an empty quoted argument.
                    if (File.Exists(path))
                    {
                        pro.StartInfo.Arguments = "/select,\"" + path + "\"";
                    }
                    else
                    {
                        pro.StartInfo.Arguments = "\"" + (Path.GetDirectoryName(path) ?? "") + "\"";
                    }
                    pro.Start();
                });
            }
        }


        public ICommand CancelDownloadCmd
        {
            get
            {
                return new RelayCommand<DownloadRecord>((r) =>
                {
                    // Unlike ClearDownloadListCmd, this disposes and removes the record whatever
                    // its status is.
                    r.TaskBtsdaEx.Dispose();
                    DownloadList.Remove(r);
                });
            }
        }

        public ICommand PauseDownloadCmd
        {
            get
            {
                return new RelayCommand<DownloadRecord>((r) =>
                {
                    // Works as a toggle. A CANCELED record starts again with a new LoadCnd that
                    // carries its previous SaveAsPath, and a record in any other state has its
                    // save stopped.
                    if (r.DownloadStatus == DownloadStatusType.CANCELED)
                    {
                        LoadCnd ini = new LoadCnd();
                        ini.SaveAsPath = r.TaskBtsdaEx.SaveAsPath;
                        r.TaskBtsdaEx.StartSaveAsThrad(ini);
                        return;
                    }
                    r.TaskBtsdaEx.StopSaveAs();
                });
            }
        }

        public ICommand RedownloadCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Restarts each selected record that is finished, failed or cancelled, reusing
                    // its SaveAsPath in a new LoadCnd. The record stays in the list. The second
                    // lambda applies the same filter as the can-execute check.
                    var list = DownloadList.Where(item => item.IsSelected && (item.DownloadStatus == DownloadStatusType.DONE || item.DownloadStatus == DownloadStatusType.DOWNLOAD_ERR || item.DownloadStatus == DownloadStatusType.CANCELED)).ToList();
                    foreach (var item in list)
                    {
                        LoadCnd ini = new LoadCnd();
                        ini.SaveAsPath = item.TaskBtsdaEx.SaveAsPath;
                        item.TaskBtsdaEx.StartSaveAsThrad(ini);
                    }
                }, () =>
                {
                    return DownloadList.Any(item => item.IsSelected && (item.DownloadStatus == DownloadStatusType.DONE
                   || item.DownloadStatus == DownloadStatusType.DOWNLOAD_ERR
                   || item.DownloadStatus == DownloadStatusType.CANCELED));
                });
            }
        }

        public ICommand DeleteTaskAndFileCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Takes every selected record whatever its status, including running ones.
                    // Each task is disposed before its file is deleted.
                    var list = DownloadList.Where(item => item.IsSelected).ToList();
                    foreach (var item in list)
                    {
                        item.TaskBtsdaEx.Dispose();
                        if (File.Exists(item.SavePath))
                        {
                            // The file is deleted only if it exists, after the task is disposed.
                            // If deletion throws, it is logged and the remaining tasks still go.
                            try
                            {
                                File.Delete(item.SavePath);
                            }
                            catch (Exception ex)
                            {
                                LogFile.LogErr(string.Format("DeleteTaskAndFileCmd:{0}", ex.ToString()));
                            }
                        }
                        this.DownloadList.Remove(item);
                    }
                }, () => DownloadList.Any(item => item.IsSelected));
            }
        }

        public ICommand DeleteTaskCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Same as DeleteTaskAndFileCmd except that the saved file stays on disk.
                    var list = DownloadList.Where(item => item.IsSelected).ToList();
                    foreach (var item in list)
                    {
                        item.TaskBtsdaEx.Dispose();
                        this.DownloadList.Remove(item);
                    }
                }, () => DownloadList.Any(item => item.IsSelected));
            }
        }

        public ICommand AllSelectedCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Only sets selection to true. Nothing in this class clears it.
                    foreach (var item in DownloadList)
                    {
                        item.IsSelected = true;
                    }
                });
            }
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot leave it null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion

        /// <summary>
        /// Starts as an empty collection, so the commands and their can-execute checks have a list
        /// to query before the setter is ever used.
        /// </summary>
        private ThreadSafeObservableCollection<DownloadRecord> _downloadList =
    new ThreadSafeObservableCollection<DownloadRecord>();
    }
}
