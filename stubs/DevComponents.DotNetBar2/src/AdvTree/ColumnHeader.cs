// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;

namespace DevComponents.AdvTree
{
    /// <summary>A column of a tree: node i's cell i is drawn under column i.</summary>
    public class ColumnHeader : Component
    {
        private string _text = "";
        private int _width = 100;

        public ColumnHeader()
        {
        }

        public ColumnHeader(string text) : this()
        {
            _text = text ?? "";
        }

        public string Name { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Tree?.Invalidate(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Tree?.Invalidate(); }
        }

        public bool Visible { get; set; } = true;

        public object Tag { get; set; }

        public string DataFieldName { get; set; }

        internal AdvTree Tree { get; set; }
    }
}
