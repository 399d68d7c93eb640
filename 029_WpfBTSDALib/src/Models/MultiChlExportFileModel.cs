/*
 * Describes one file entry in a multi-channel export list. The constructor takes an optional file
 * path and channel and fills the bindable Name and Dir from them. A path takes priority; the
 * channel's text is used only when no path is given.
 */
using System.ComponentModel;
using Common;
using System.IO;

namespace WpfBTSDALib.Models {
    public class MultiChlExportFileModel : INotifyPropertyChanged {
        private int _index;
        private string _name;
        private string _dir;
        /// <summary>
        /// FilePath and Chl are plain public fields, so changing them later raises no notification
        /// and does not update Name or Dir.
        /// </summary>
        public string FilePath;
        public Channel Chl;
        public int Index { get => _index; set { if (_index == value) { return; } _index = value; this.OnPropertyChanged(nameof(Index)); } }
        public string Name { get => _name; set { if (string.Equals(_name, value, global::System.StringComparison.Ordinal)) { return; } _name = value; this.OnPropertyChanged(nameof(Name)); } }
        public string Dir { get => _dir; set { if (string.Equals(_dir, value, global::System.StringComparison.Ordinal)) { return; } _dir = value; this.OnPropertyChanged(nameof(Dir)); } }

        public MultiChlExportFileModel(string filepath = null, Channel chl = null) {
            FilePath = filepath;
            Chl = chl;
            // A non-empty path wins: "data\run1.txt" gives Name "run1.txt" and Dir "data".
            if (!string.IsNullOrEmpty(FilePath)) {
                Name = Path.GetFileName(FilePath);
                Dir = Path.GetDirectoryName(FilePath);
            } else {
                // With a channel but no path, Name stays null; with neither, both Name and Dir
                // stay null.
                if (Chl != null) {
                    Dir = Chl.ToString();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
