/*
 * Holds a WPF hotkey as modifier flags plus a main key. It can render itself as readable text and
 * compare itself to another hotkey by value.
 */
using System.Windows.Input;

namespace WpfCommon.Models.Config
{
    public class HotkeyModel
    {
        public HotkeyModel() { }
        public HotkeyModel(ModifierKeys modifierKey, Key key)
        {
            this.ModifierKeys = modifierKey;
            this.Key = key;
        }

        public Key Key { get; set; }
        public ModifierKeys ModifierKeys { get; set; }

        /// <summary>
        /// Builds the text in a fixed order of Ctrl, Shift, Alt and then the key, with "+" only
        /// between parts. For example, Control|Shift with Key.S gives "Ctrl+Shift+S", Alt alone
        /// gives "Alt", and no modifiers with Key.None gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            if ((this.ModifierKeys & ModifierKeys.Control) == ModifierKeys.Control)
            {
                result += "Ctrl";
            }
            if ((this.ModifierKeys & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                if (!string.IsNullOrWhiteSpace(result))
                {
                    result += "+";
                }
                result += "Shift";
            }
            if ((this.ModifierKeys & ModifierKeys.Alt) == ModifierKeys.Alt)
            {
                if (!string.IsNullOrWhiteSpace(result))
                {
                    result += "+";
                }
                result += "Alt";
            }
            if (this.Key != Key.None)
            {
                if (!string.IsNullOrWhiteSpace(result))
                {
                    result += "+";
                }
                result += this.Key.ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns true only when both Key and ModifierKeys match. A null argument is dereferenced
        /// and throws. This is a separate method from Equals, so == and collections still compare
        /// by reference.
        /// </summary>
        public bool Equal(HotkeyModel hotkey)
        {
            if (hotkey.Key == this.Key && hotkey.ModifierKeys == this.ModifierKeys)
            {
                return true;
            }
            return false;
        }
    }
}
