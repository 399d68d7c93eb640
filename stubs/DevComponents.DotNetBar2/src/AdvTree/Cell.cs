// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>A cell of a node: cell 0 holds the node's own text and check box, the others are shown under the tree's columns.</summary>
    public class Cell
    {
        private string _text = "";
        private CheckState _checkState = CheckState.Unchecked;
        private bool _checkBoxVisible;

        internal Cell()
        {
        }

        public Node Parent { get; internal set; }

        internal eCheckBoxStyle CheckBoxStyle { get; set; }

        internal string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                Parent?.UpdateView();
            }
        }

        internal bool CheckBoxVisible
        {
            get { return _checkBoxVisible; }
            set
            {
                _checkBoxVisible = value;
                Parent?.UpdateView();
            }
        }

        internal CheckState CheckState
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
