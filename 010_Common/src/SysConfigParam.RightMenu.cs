using System;
using System.Windows.Forms;

namespace Common
{
    public partial class SysConfigParam
    {
        /// <summary>
        /// A key and its modifier keys that call a right-click menu item.
        /// </summary>
        [Serializable]
        public partial class ShortCutKey
        {
            public Keys ModifierKeys { get; set; } = Keys.None;

            public Keys Key { get; set; } = Keys.None;

            /// <summary>
            /// The key with its modifiers, as a menu shows it ("Ctrl+Shift+F5").
            /// </summary>
            public override string ToString()
            {
                if (Key == Keys.None)
                {
                    return string.Empty;
                }
                return new KeysConverter().ConvertToString(ModifierKeys | Key);
            }
        }

        /// <summary>
        /// An item of the channel right-click menu: it knows its menu type and its shortcut key.
        /// </summary>
        public class ToolStripRightMenuItem : ToolStripMenuItem
        {
            public RightMenuType T { get; set; }

            public Keys ShortKey { get; set; } = Keys.None;

            /// <summary>
            /// Shows the item's text in the current language and the text of its shortcut key.
            /// </summary>
            public void Refresh()
            {
                Text = SysConfigParam.Text(T);
                ShortcutKeyDisplayString = ShortKey == Keys.None ? string.Empty : new KeysConverter().ConvertToString(ShortKey);
            }
        }

        /// <summary>
        /// The text of a menu item: the resource string of its name in the current language, else
        /// the name.
        /// </summary>
        public static string Text(RightMenuType t)
        {
            string name = t.ToString();
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            return string.IsNullOrEmpty(text) ? name : text;
        }

        /// <summary>
        /// The menu item a text (as Text gives it, or the item's name) stands for.
        /// </summary>
        public static RightMenuType TextToRightMenuType(string text)
        {
            foreach (RightMenuType t in AllRigthMenuType)
            {
                if (Text(t) == text || t.ToString() == text)
                {
                    return t;
                }
            }
            throw new ArgumentException("No right-click menu item is called " + text);
        }
    }
}
