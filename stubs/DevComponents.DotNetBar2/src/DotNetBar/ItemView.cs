// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Shows items as tool strip items: a button as a button (with its sub items as a drop-down), a label as a label.</summary>
    internal static class ItemView
    {
        /// <summary>Fills a strip with the views of the items; on a menu bar the items are menu headers.</summary>
        public static void Fill(ToolStrip strip, SubItemsCollection items, Control container, bool menuBar)
        {
            // Turns items into tool strip items: labels become labels, items in a menu become menu
            // items, items with sub items become drop-down buttons, and the rest become buttons;
            // dock container items are skipped. Each item keeps its view and a ViewSync callback,
            // so Sync can later copy text, state, image and checks again and refill any drop-down.
            // Sync does nothing once the item points to a newer view.
            strip.SuspendLayout();
            strip.Items.Clear();
            foreach (BaseItem item in items)
            {
                if (item is DockContainerItem)
                {
                    continue;
                }
                item.ContainerControl = container;
                ToolStripItem view = Create(item, menuBar && !(item is LabelItem), container);
                if (item.ItemAlignment == eItemAlignment.Far)
                {
                    view.Alignment = ToolStripItemAlignment.Right;
                }
                strip.Items.Add(view);
            }
            strip.ResumeLayout(true);
        }

        /// <summary>Fills a drop-down with the views of the items.</summary>
        public static void FillMenu(ToolStripItemCollection target, SubItemsCollection items, Control container)
        {
            target.Clear();
            foreach (BaseItem item in items)
            {
                item.ContainerControl = container;
                target.Add(Create(item, true, container));
            }
        }

        private static ToolStripItem Create(BaseItem item, bool inMenu, Control container)
        {
            ToolStripItem view;
            LabelItem label = item as LabelItem;
            ButtonItem button = item as ButtonItem;
            if (label != null)
            {
                ToolStripLabel lbl = new ToolStripLabel();
                lbl.Click += (s, e) => { label.RaiseClick(); label.OnLinkClicked(); };
                view = lbl;
            }
            else if (inMenu)
            {
                ToolStripMenuItem menu = new ToolStripMenuItem();
                menu.Click += (s, e) => item.RaiseClick();
                if (button != null)
                {
                    menu.DropDownOpening += (s, e) => button.OnPopupOpening();
                }
                view = menu;
            }
            else if (item.SubItems.Count > 0)
            {
                ToolStripDropDownButton drop = new ToolStripDropDownButton();
                drop.Click += (s, e) => item.RaiseClick();
                if (button != null)
                {
                    drop.DropDownOpening += (s, e) => button.OnPopupOpening();
                }
                view = drop;
            }
            else
            {
                ToolStripButton btn = new ToolStripButton();
                btn.Click += (s, e) => item.RaiseClick();
                view = btn;
            }
            view.Name = item.Name;
            view.Tag = item;
            item.View = view;
            item.ViewSync = it => Sync(it, view, container);
            Sync(item, view, container);
            return view;
        }

        private static void Sync(BaseItem item, ToolStripItem view, Control container)
        {
            if (item.View != view)
            {
                return;
            }
            view.Text = Markup.StripTags(item.Text);
            view.ToolTipText = item.Tooltip;
            view.Enabled = item.Enabled;
            view.Visible = item.Visible;
            LabelItem label = item as LabelItem;
            if (label != null)
            {
                ((ToolStripLabel)view).IsLink = Markup.FirstHref(item.Text) != null;
                if (!label.BackColor.IsEmpty)
                {
                    view.BackColor = label.BackColor;
                }
            }
            ButtonItem button = item as ButtonItem;
            if (button != null)
            {
                view.Image = button.Image;
                view.DisplayStyle = button.Image != null && button.ButtonStyle == eButtonStyle.Default && !(view is ToolStripMenuItem)
                    ? ToolStripItemDisplayStyle.Image
                    : ToolStripItemDisplayStyle.ImageAndText;
                ToolStripButton btn = view as ToolStripButton;
                if (btn != null)
                {
                    btn.Checked = button.Checked;
                }
                ToolStripMenuItem menu = view as ToolStripMenuItem;
                if (menu != null)
                {
                    menu.Checked = button.Checked;
                }
            }
            ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
            if (dropDown != null && item.SubItems.Count > 0)
            {
                FillMenu(dropDown.DropDownItems, item.SubItems, container);
            }
        }
    }
}
