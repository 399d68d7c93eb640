using System.Windows;
using WpfControl.Global;

namespace WpfControl.Utils
{
    /// <summary>
    /// The program's message boxes: a text, a caption and buttons over an owner window (none when
    /// the owner is null), with the icon of the kind of message; returns the button pressed.
    /// </summary>
    public static class MessageBoxEx
    {
        public static MessageBoxResult Show(string message, string caption = "", Window owner = null,
            MessageBoxButton button = MessageBoxButton.OK, MessageBoxType type = MessageBoxType.Information)
        {
            MessageBoxImage image = ToImage(type);
            if (owner == null)
            {
                return MessageBox.Show(message, caption ?? string.Empty, button, image);
            }
            return MessageBox.Show(owner, message, caption ?? string.Empty, button, image);
        }

        /// <summary>
        /// As Show, with the result given when the box is closed without a button (defaultResult)
        /// and the box's size (configurations; the plain message box sizes itself to the text).
        /// </summary>
        public static MessageBoxResult Show(string message, string caption, Window owner, MessageBoxButton button,
            MessageBoxType type, MessageBoxResult defaultResult, MessageBoxExConfigurations configurations = null)
        {
            MessageBoxImage image = ToImage(type);
            if (owner == null)
            {
                return MessageBox.Show(message, caption ?? string.Empty, button, image, defaultResult);
            }
            return MessageBox.Show(owner, message, caption ?? string.Empty, button, image, defaultResult);
        }

        public static MessageBoxResult ShowTip(string message, string caption = "", Window owner = null)
        {
            return Show(message, caption, owner, MessageBoxButton.OK, MessageBoxType.Information);
        }

        public static MessageBoxResult ShowQuestion(string message, string caption = "", Window owner = null,
            MessageBoxButton button = MessageBoxButton.YesNo)
        {
            return Show(message, caption, owner, button, MessageBoxType.Question);
        }

        public static MessageBoxResult ShowWarning(string message, string caption = "", Window owner = null)
        {
            return Show(message, caption, owner, MessageBoxButton.OK, MessageBoxType.Warning);
        }

        public static MessageBoxResult ShowError(string message, string caption = "", Window owner = null)
        {
            return Show(message, caption, owner, MessageBoxButton.OK, MessageBoxType.Critical);
        }

        private static MessageBoxImage ToImage(MessageBoxType type)
        {
            switch (type)
            {
                case MessageBoxType.Question:
                case MessageBoxType.Confirm:
                    return MessageBoxImage.Question;
                case MessageBoxType.Warning:
                    return MessageBoxImage.Warning;
                case MessageBoxType.Critical:
                case MessageBoxType.ErrorYN:
                case MessageBoxType.Error:
                    return MessageBoxImage.Error;
                default:
                    return MessageBoxImage.Information;
            }
        }
    }
}
