// Stand-in for Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog (Windows API Code Pack):
// the Vista-style open dialog, which picks files or, with IsFolderPicker, a folder. Built on the
// WinForms OpenFileDialog and FolderBrowserDialog.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public class CommonOpenFileDialog : IDisposable
    {
        private List<string> _fileNames = new List<string>();

        public CommonOpenFileDialog()
        {
        }

        public CommonOpenFileDialog(string title)
        {
            Title = title;
        }

        /// <summary>
        /// True: the dialog picks a folder instead of files.
        /// </summary>
        public bool IsFolderPicker { get; set; }

        public bool Multiselect { get; set; }

        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        /// <summary>
        /// Name shown in the file box when the dialog opens.
        /// </summary>
        public string DefaultFileName { get; set; }

        /// <summary>
        /// The chosen file or folder (the first one when several are chosen); empty until the dialog
        /// is closed with Ok.
        /// </summary>
        public string FileName
        {
            get { return _fileNames.Count > 0 ? _fileNames[0] : string.Empty; }
        }

        public IEnumerable<string> FileNames
        {
            get { return _fileNames; }
        }

        public CommonFileDialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public CommonFileDialogResult ShowDialog(IWin32Window owner)
        {
            _fileNames.Clear();

            if (IsFolderPicker)
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    if (!string.IsNullOrEmpty(Title))
                    {
                        dlg.Description = Title;
                    }
                    if (!string.IsNullOrEmpty(InitialDirectory))
                    {
                        dlg.SelectedPath = InitialDirectory;
                    }

                    if (dlg.ShowDialog(owner) != DialogResult.OK)
                    {
                        return CommonFileDialogResult.Cancel;
                    }

                    _fileNames.Add(dlg.SelectedPath);
                    return CommonFileDialogResult.Ok;
                }
            }

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = Multiselect;
                if (!string.IsNullOrEmpty(Title))
                {
                    dlg.Title = Title;
                }
                if (!string.IsNullOrEmpty(InitialDirectory))
                {
                    dlg.InitialDirectory = InitialDirectory;
                }
                if (!string.IsNullOrEmpty(DefaultFileName))
                {
                    dlg.FileName = DefaultFileName;
                }

                if (dlg.ShowDialog(owner) != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }

                _fileNames.AddRange(dlg.FileNames);
                return CommonFileDialogResult.Ok;
            }
        }

        public void Dispose()
        {
        }
    }
}
