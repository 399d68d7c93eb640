// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>A cell of a node: cell 0 is the node's own text and check box, the others are shown under the tree's columns.</summary>
    public class Cell
    {
        private string _text = "";
        private CheckState _checkState = CheckState.Unchecked;
        private bool _checkBoxVisible;

        public Cell()
        {
        }

        public Cell(string text) : this()
        {
            _text = text ?? "";
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        public Node Parent { get; internal set; }

        public ElementStyle StyleNormal { get; set; }

        public bool Editable { get; set; } = true;

        public bool Enabled { get; set; } = true;

        public Image Image { get; set; }

        public eCheckBoxStyle CheckBoxStyle { get; set; }

        public bool CheckBoxThreeState { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                Parent?.UpdateView();
            }
        }

        public bool CheckBoxVisible
        {
            get { return _checkBoxVisible; }
            set
            {
                _checkBoxVisible = value;
                Parent?.UpdateView();
            }
        }

        public bool Checked
        {
            get { return _checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value)
                {
                    return;
                }
                _checkState = value;
                Parent?.CellCheckChanged(this);
            }
        }

        /// <summary>Sets the state the tree view shows, without raising anything again.</summary>
        internal void SetCheckState(CheckState state)
        {
            _checkState = state;
        }
    }
}
