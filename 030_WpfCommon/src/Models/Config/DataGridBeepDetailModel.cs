/*
 * Row model for a beep-setting grid: a checkable code with its description, fire level and beep
 * level, plus the list of beep levels offered for that row.
 */
using Infrastructure.Core;
using System.Collections.Generic;

namespace WpfCommon.Models.Config
{
    public class DataGridBeepDetailModel : ModelBase
    {
        public bool IsChecked { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int FireLevel { get; set; }
        public int BeepLevel { get; set; }

        /// <summary>
        /// Only BeepLevelSource calls OnPropertyChanged; the auto-properties above do not.
        /// </summary>
        private IEnumerable<DataGridBeepLevelModel> _beepLevelList;

        public IEnumerable<DataGridBeepLevelModel> BeepLevelSource
        {
            get { return _beepLevelList; }
            set { _beepLevelList = value; OnPropertyChanged("BeepLevelSource"); }
        }
    }
}
