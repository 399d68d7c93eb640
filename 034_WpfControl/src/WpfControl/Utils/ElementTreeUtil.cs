using System.Windows;
using System.Windows.Media;

namespace WpfControl.Utils
{
    /// <summary>
    /// Finds an element of a type in the visual tree, below or above a given one: by its Name, or
    /// the first of the type when the name is empty (a template's parts, the header of a clicked
    /// grid column, the item under the mouse).
    /// </summary>
    public static class ElementTreeUtil
    {
        /// <summary>
        /// The first element of type T below obj (depth first) with the given name; null if none.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject obj, string name) where T : DependencyObject
        {
            if (obj == null)
            {
                return null;
            }
            int count = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is T found && IsNamed(child, name))
                {
                    return found;
                }
                T below = FindVisualChild<T>(child, name);
                if (below != null)
                {
                    return below;
                }
            }
            return null;
        }

        /// <summary>
        /// The nearest element of type T above obj with the given name; null if none.
        /// </summary>
        public static T FindVisualParent<T>(DependencyObject obj, string name) where T : DependencyObject
        {
            DependencyObject parent = obj == null ? null : VisualTreeHelper.GetParent(obj);
            while (parent != null)
            {
                if (parent is T found && IsNamed(parent, name))
                {
                    return found;
                }
                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }

        private static bool IsNamed(DependencyObject element, string name)
        {
            return string.IsNullOrEmpty(name) || (element is FrameworkElement fe && fe.Name == name);
        }

        /// <summary>
        /// Every element of type T below obj in the visual tree (depth first), e.g. a tree's item
        /// containers or a menu's separators.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<T> FindVisualChildren<T>(this DependencyObject obj) where T : DependencyObject
        {
            if (obj == null)
            {
                yield break;
            }
            int count = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is T found)
                {
                    yield return found;
                }
                foreach (T below in FindVisualChildren<T>(child))
                {
                    yield return below;
                }
            }
        }
    }
}
