/*
 * Converts shortcut keys between the settings form, SysConfigParam.ShortCutKey with Windows Forms
 * Keys flags, and the WPF form, HotkeyModel with ModifierKeys plus Key. The modifiers are copied
 * bit by bit, and the main key is matched by its enum name. Only Control, Alt and Shift carry over
 * in either direction.
 */
using System;
using WpfCommon.Models.Config;
using System.Windows.Forms;
using Common;
using System.Windows.Input;

namespace WpfCommon.ConverterUtil
{
    public class KeyConverterUtil
    {
        /// <summary>
        /// Each Windows Forms modifier flag that is present is OR-ed into the matching WPF flag.
        /// The check order differs from GetShortCutKey, but OR gives the same set either way.
        /// </summary>
        public static HotkeyModel GetHotkeyModel(SysConfigParam.ShortCutKey shortCutKey)
        {
            var model = new HotkeyModel();
            if (shortCutKey.ModifierKeys.HasFlag(Keys.Control))
            {
                model.ModifierKeys |= ModifierKeys.Control;
            }
            if (shortCutKey.ModifierKeys.HasFlag(Keys.Alt))
            {
                model.ModifierKeys |= ModifierKeys.Alt;
            }
            if (shortCutKey.ModifierKeys.HasFlag(Keys.Shift))
            {
                model.ModifierKeys |= ModifierKeys.Shift;
            }
            model.Key = WinformsToWPFKey(shortCutKey.Key);
            return model;
        }

        public static SysConfigParam.ShortCutKey GetShortCutKey(HotkeyModel hotkey)
        {
            var model = new SysConfigParam.ShortCutKey();
            if (hotkey.ModifierKeys.HasFlag(ModifierKeys.Control))
            {
                model.ModifierKeys |= Keys.Control;
            }
            if (hotkey.ModifierKeys.HasFlag(ModifierKeys.Shift))
            {
                model.ModifierKeys |= Keys.Shift;
            }
            if (hotkey.ModifierKeys.HasFlag(ModifierKeys.Alt))
            {
                model.ModifierKeys |= Keys.Alt;
            }
            model.Key = WPFToWinformsKey(hotkey.Key);
            return model;
        }

        /// <summary>
        /// Converts by name: Keys.F5 becomes "F5" and then parses to Key.F5. A name that Key does
        /// not define makes Enum.Parse throw, and the catch returns Key.None instead.
        /// </summary>
        public static Key WinformsToWPFKey(Keys inputKey)
        {
            try
            {
                return (Key)Enum.Parse(typeof(Key), inputKey.ToString());
            }
            catch (Exception)
            {
                return Key.None;
            }
        }

        /// <summary>
        /// This is the reverse of WinformsToWPFKey. A WPF key whose name Keys does not define comes
        /// back as Keys.None.
        /// </summary>
        public static Keys WPFToWinformsKey(Key inputKey)
        {
            try
            {
                return (Keys)Enum.Parse(typeof(Keys), inputKey.ToString());
            }
            catch (Exception)
            {
                return Keys.None;
            }
        }
    }
}
