using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// Finds controls in the visual tree: the controls of a type below an element (the text box a
    /// grid cell edits with, the channel items of a device unit), and the nearest one of a type
    /// above it.
    /// </summary>
    public static class ControlsSearchHelper
    {
        /// <summary>
        /// Every element of type T below obj, depth first, in the order they are drawn.
        /// </summary>
        public static List<T> GetChildObjects<T>(this DependencyObject obj) where T : DependencyObject
        {
            List<T> list = new List<T>();
            if (obj == null)
            {
                return list;
            }
            int count = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is T found)
                {
                    list.Add(found);
                }
                list.AddRange(GetChildObjects<T>(child));
            }
            return list;
        }

        /// <summary>
        /// The nearest element of type T above obj, or null.
        /// </summary>
        public static T GetParentObject<T>(DependencyObject obj) where T : DependencyObject
        {
            DependencyObject parent = obj == null ? null : VisualTreeHelper.GetParent(obj);
            while (parent != null)
            {
                if (parent is T found)
                {
                    return found;
                }
                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }
    }
}
