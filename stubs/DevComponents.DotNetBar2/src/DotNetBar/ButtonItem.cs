// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>A button on a bar, an item panel or a menu; with sub items it opens them as a drop-down.</summary>
    public class ButtonItem : BaseItem
    {
        private bool _checked;
        private Image _image;

        public ButtonItem()
        {
        }

        /// <summary>Raised before the sub items are shown.</summary>
        public event EventHandler PopupShowing;

        /// <summary>Raised when the sub items open.</summary>
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

        /// <summary>Whether the button shows as checked; checking one item of an option group unchecks the others of the group.</summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                if (value)
                {
                    UncheckOptionGroup();
                }
                OnChanged();
            }
        }

        /// <summary>Items of one option group in one container are checked one at a time; a click checks the item.</summary>
        public string OptionGroup { get; set; } = "";

        public Image Image
        {
            get { return _image; }
            set { _image = value; OnChanged(); }
        }

        public Image HoverImage { get; set; }

        public int ImageIndex { get; set; } = -1;

        public eButtonStyle ButtonStyle { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (!string.IsNullOrEmpty(OptionGroup))
            {
                Checked = true;
            }
            base.OnClick(e);
        }

        internal void OnPopupOpening()
        {
            PopupShowing?.Invoke(this, EventArgs.Empty);
            PopupOpen?.Invoke(this, new PopupOpenEventArgs());
        }

        private void UncheckOptionGroup()
        {
            if (string.IsNullOrEmpty(OptionGroup))
            {
                return;
            }
            SubItemsCollection siblings = Parent != null ? Parent.SubItems : (ContainerControl as IItemHost)?.Items;
            if (siblings == null)
            {
                return;
            }
            foreach (BaseItem item in siblings)
            {
                ButtonItem button = item as ButtonItem;
                if (button != null && button != this && button.OptionGroup == OptionGroup)
                {
                    button.Checked = false;
                }
            }
        }
    }
}
