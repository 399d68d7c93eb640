/*
 * Row model for a step-type color grid: a checkable step type with WPF foreground and background
 * colors, a custom name and an end-step flag. Only the two colors call OnPropertyChanged when set.
 */
using Common;
using Infrastructure.Core;
using System.Windows.Media;

namespace WpfCommon.Models.Config
{
    public class DataGridStepColorModel : ModelBase
    {
        public bool IsChecked { get; set; }

        public StepType.type StepType { get; set; }

        Color _foreColor;

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; this.OnPropertyChanged("ForeColor"); }
        }

        Color _backColor;

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; this.OnPropertyChanged("BackColor"); }
        }

        public string CustomName { get; set; }

        public bool IsEndStep { get; set; }

        /// <summary>
        /// The displayed text comes from the step type through StepType.Text, not from CustomName.
        /// </summary>
        public override string ToString()
        {
            return Common.StepType.Text(StepType);
        }
    }
}
