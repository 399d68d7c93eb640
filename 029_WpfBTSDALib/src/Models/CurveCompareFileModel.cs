/*
 * Represents one loaded curve file in a comparison list. It exposes the file's cycle and step
 * counts, a display name prefixed with its load status, and four colors, and lets the user change
 * those colors through a dialog. The constructor stores the CurverComperItem and calls
 * RefreshDisplay, which copies everything from the item into bindable properties. SelectColorCmd
 * writes the chosen colors back into the item's Colors, reruns RefreshDisplay and raises
 * ColorChangedEvent. The item's Colors are therefore the source, and Color1 to Color4 are copies
 * of them. Checking or unchecking raises CheckedChangedEvent before PropertyChanged.
 */
using System;
using System.ComponentModel;
using Common;
using System.Drawing;
using Infrastructure.Core;
using System.Windows.Input;
using WpfCommon;
using WpfBTSDALib.View;
using BTSDALib;
using System.IO;
namespace WpfBTSDALib.Models
{
    public class CurveCompareFileModel : INotifyPropertyChanged
    {
        /// <summary>
        /// CurveItem must be set before RefreshDisplay, which dereferences it without a null check;
        /// a null item therefore throws during construction.
        /// </summary>
        public CurveCompareFileModel(CurverComperItem item)
        {
            CurveItem = item;
            RefreshDisplay();
        }

        private WinStartType _startType;
        public WinStartType StartType
        {
            get { return _startType; }
            set
            {
                if (_startType == value)
                    return;

                _startType = value;
                // SelectColorCmd is announced as changed as well, so bindings fetch a fresh
                // command; its getter builds a new RelayCommand on each read.
                RaisePropertyChanged(nameof(SelectColorCmd));
                RaisePropertyChanged(nameof(StartType));

            }
        }

        private CurverComperItem _curveItem;
        public CurverComperItem CurveItem
        {
            get { return _curveItem; }
            set
            {
                if (Equals(_curveItem, value))
                    return;
                this._curveItem = value;
                // As with StartType, the command is re-announced so bindings pick up a new command
                // instance after the item is swapped.
                RaisePropertyChanged(nameof(SelectColorCmd));
                RaisePropertyChanged(nameof(CurveItem));
            }
        }
        private Color _Color1;
        public Color Color1
        {
            get { return this._Color1; }
            set
            {
                if (_Color1 == value) return;

                this._Color1 = value;
                RaisePropertyChanged(nameof(Color1));

            }
        }
        private Color _Color2;
        public Color Color2
        {
            get { return this._Color2; }
            set
            {
                if (_Color2 == value) return;

                this._Color2 = value;
                RaisePropertyChanged(nameof(Color2));

            }
        }
        private Color _Color3;
        public Color Color3
        {
            get { return this._Color3; }
            set
            {
                if (_Color3 == value) return;

                this._Color3 = value;
                RaisePropertyChanged(nameof(Color3));

            }
        }
        private Color _Color4;
        public Color Color4
        {
            get { return this._Color4; }
            set
            {
                if (_Color4 == value) return;

                this._Color4 = value;
                RaisePropertyChanged(nameof(Color4));

            }
        }

        private string _CycleCount;
        public string CycleCount
        {
            get { return this._CycleCount; }
            set
            {
                if (string.Equals(_CycleCount, value, StringComparison.Ordinal))
                    return;

                this._CycleCount = value;
                RaisePropertyChanged(nameof(CycleCount));
            }
        }
        private string _StepCount;
        public string StepCount
        {
            get { return this._StepCount; }
            set
            {
                if (string.Equals(_StepCount, value, StringComparison.Ordinal))
                    return;

                this._StepCount = value;
                RaisePropertyChanged(nameof(StepCount));
            }
        }
        private string _FileName;
        public string FileName
        {
            get { return this._FileName; }
            set
            {
                if (string.Equals(_FileName, value, StringComparison.Ordinal))
                    return;

                this._FileName = value;
                RaisePropertyChanged(nameof(FileName));
            }
        }

        private bool _IsChecked = true;
        public bool IsChecked
        {
            get { return this._IsChecked; }
            set
            {
                if (_IsChecked == value) return;

                this._IsChecked = value;
                OnCheckedChanged();
                RaisePropertyChanged(nameof(IsChecked));
            }
        }

        private bool _IsLoading;
        public bool IsLoading
        {
            get { return this._IsLoading; }
            set
            {
                if (_IsLoading == value) return;

                this._IsLoading = value;
                RaisePropertyChanged(nameof(IsLoading));

            }
        }

        /// <summary>
        /// Rebuilds every displayed value from CurveItem. CurveItem, ListCycle and ListStep must be
        /// non-null, and Colors must hold at least four entries, or this throws.
        /// </summary>
        public void RefreshDisplay()
        {
            CycleCount = CurveItem.ListCycle.Count.ToString();
            StepCount = CurveItem.ListStep.Count.ToString();
            // The name starts with a bracketed status only for LoadFailed and NotLoaded; other
            // states leave the prefix empty. A Channel file then appends Chl, and a Dat, DaHunt or
            // Csv file appends its file name without extension. For example, NotLoaded with
            // NadFilePath data/run1.nda gives the unLoaded resource text in brackets, followed by
            // run1. Any other file type shows only the prefix, which may be empty.
            var openStatu = string.Empty;
            switch (CurveItem.OpenStatuss)
            {
                case CurverComperItem.OpenStatus.LoadFailed:
                    openStatu = "(" + Common.Resource.Resource.loadFailed + ")";
                    break;
                case CurverComperItem.OpenStatus.NotLoaded:
                    openStatu = "(" + Common.Resource.Resource.unLoaded + ")";
                    break;
            }

            if (CurveItem.FileTypee == CurverComperItem.FileType.Channel)
            {
                openStatu += CurveItem.Chl;
            }
            else if (CurveItem.FileTypee == CurverComperItem.FileType.Dat ||
                     CurveItem.FileTypee == CurverComperItem.FileType.DaHunt || CurveItem.FileTypee == CurverComperItem.FileType.Csv)
            {
                openStatu += Path.GetFileNameWithoutExtension(CurveItem.NadFilePath);
            }


            FileName = openStatu;
            // Each color setter raises PropertyChanged only if its slot actually differs from the
            // stored value.
            Color1 = CurveItem.Colors[0];
            Color2 = CurveItem.Colors[1];
            Color3 = CurveItem.Colors[2];
            Color4 = CurveItem.Colors[3];
        }
        #region
        /// <summary>
        /// Returns a new RelayCommand on every read rather than a cached one. When executed, it
        /// opens the dialog seeded with StartType and the current four colors.
        /// </summary>
        public ICommand SelectColorCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    var dlg = new WinAxisColorSelecter();
                    dlg.StartType = StartType;
                    dlg.Color1 = CurveItem.Colors[0];
                    dlg.Color2 = CurveItem.Colors[1];
                    dlg.Color3 = CurveItem.Colors[2];
                    dlg.Color4 = CurveItem.Colors[3];
                    // GetValueOrDefault turns a null result into false, so only an explicit OK
                    // writes colors back; cancelling leaves the item untouched.
                    if (dlg.ShowDialog().GetValueOrDefault())
                    {
                        CurveItem.Colors[0] = dlg.Color1;
                        CurveItem.Colors[1] = dlg.Color2;
                        CurveItem.Colors[2] = dlg.Color3;
                        CurveItem.Colors[3] = dlg.Color4;
                        // The colors are written into the item first, so RefreshDisplay copies the
                        // new values into Color1 to Color4 and also recomputes the counts and
                        // name. ColorChangedEvent fires last, so its handlers see the updated
                        // model.
                        RefreshDisplay();
                        if (ColorChangedEvent != null)
                        {
                            ColorChangedEvent(this, null);
                        }
                    }
                });
            }
        }
        #endregion
        public event EventHandler CheckedChangedEvent;
        public event EventHandler ColorChangedEvent;

        /// <summary>
        /// Passes null as the EventArgs, as ColorChangedEvent does above.
        /// </summary>
        private void OnCheckedChanged()
        {
            if (CheckedChangedEvent != null)
                CheckedChangedEvent(this, null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy keeps the null check and the invocation working on the same handler list
        /// even if a handler is removed concurrently.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
