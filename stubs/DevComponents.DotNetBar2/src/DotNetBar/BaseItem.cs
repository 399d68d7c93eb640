// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item shown by a bar, an item panel, a menu or a tab strip; its host shows it as a tool strip item.</summary>
    [ToolboxItem(false)]
    public class BaseItem : Component
    {
        private string _text = "";
        private string _tooltip = "";
        private bool _enabled = true;
        private bool _visible = true;

        internal BaseItem()
        {
            SubItems = new SubItemsCollection(this);
        }

        /// <summary>Raised when the item is clicked.</summary>
        public event EventHandler Click;

        public string Name { get; set; }

        public string GlobalName { get; set; }

        public bool GlobalItem { get; set; }

        public bool CanCustomize { get; set; } = true;

        public eItemAlignment ItemAlignment { get; set; }

        public SubItemsCollection SubItems { get; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; OnChanged(); }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value ?? ""; OnChanged(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnChanged(); }
        }

        /// <summary>Where the item is shown, in its container's coordinates (empty while it is not shown).</summary>
        public Rectangle DisplayRectangle
        {
            get
            {
                ToolStripItem view = View;
                return view == null ? Rectangle.Empty : view.Bounds;
            }
        }

        /// <summary>The item whose sub items hold this one.</summary>
        internal BaseItem Parent { get; set; }

        /// <summary>The control that shows the item (a bar, an item panel, a tab control ...).</summary>
        internal Control ContainerControl { get; set; }

        /// <summary>The tool strip item that shows this item.</summary>
        internal ToolStripItem View { get; set; }

        /// <summary>Called when something the item shows has changed, so that what shows it is brought up to date.</summary>
        internal Action<BaseItem> ViewSync { get; set; }

        /// <summary>Raises Click as a click by the user does.</summary>
        internal void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void OnChanged()
        {
            ViewSync?.Invoke(this);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
