/*
 * Builds a modal colour picker entirely in code. Reflection over the static Color properties of
 * Colors makes one swatch button per named colour. A click on a swatch replaces SelectColorBrush,
 * and the setter repaints the preview border. OK sets DialogResult true and closes; Cancel, as the
 * IsCancel button, closes without it. The property already holds the last swatch clicked even
 * after Cancel, so a caller should read it only when ShowDialog returns true.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfCommon;
using WpfControl.Controls;

namespace BTSBusinessControls.Views
{
    /// <summary>
    /// The colour picker of the curve settings: a palette of the named colours, the chosen one shown
    /// beside OK and Cancel. SelectColorBrush holds the colour it opens with and, after OK
    /// (ShowDialog true), the chosen one.
    /// </summary>
    public class WinColorSelecter : WindowPopup
    {
        /// <summary>
        /// Shows the current colour; its Background is set only by the SelectColorBrush setter and
        /// at the end of the constructor.
        /// </summary>
        private readonly Border _preview = new Border { Width = 60, Height = 24, Margin = new Thickness(5), BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1) };

        private WinStartType _startType;

        /// <summary>
        /// OwnerCenter opens the picker over its owner, anything else in the middle of the screen.
        /// </summary>
        public WinStartType StartType
        {
            get { return _startType; }
            set
            {
                _startType = value;
                WindowStartupLocation = value == WinStartType.OwnerCenter ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            }
        }

        private SolidColorBrush _selectColorBrush = new SolidColorBrush(Colors.White);

        public SolidColorBrush SelectColorBrush
        {
            get { return _selectColorBrush; }
            set
            {
                // Null becomes white, so the getter never returns null.
                _selectColorBrush = value ?? new SolidColorBrush(Colors.White);
                _preview.Background = _selectColorBrush;
            }
        }

        public WinColorSelecter()
        {
            Title = "Color";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            StartType = WinStartType.Run;

            // Each swatch is 20 wide plus a margin of 1 on each side, 22 in all, so 16 * 22 = 352
            // holds 16 swatches per row.
            WrapPanel palette = new WrapPanel { Width = 16 * 22, Margin = new Thickness(5) };
            foreach (PropertyInfo p in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                // Every public static property of Colors is a Color, so the cast holds; the null
                // target is for a static property.
                Color c = (Color)p.GetValue(null, null);
                Button swatch = new Button { Width = 20, Height = 20, Margin = new Thickness(1), Background = new SolidColorBrush(c), ToolTip = p.Name };
                // Each iteration captures its own c, so each swatch keeps its own colour; every
                // click makes a new brush.
                swatch.Click += (s, e) => SelectColorBrush = new SolidColorBrush(c);
                palette.Children.Add(swatch);
            }

            Button ok = new Button { Content = "OK", Width = 80, Margin = new Thickness(5), IsDefault = true };
            ok.Click += (s, e) => { DialogResult = true; Close(); };
            Button cancel = new Button { Content = "Cancel", Width = 80, Margin = new Thickness(5), IsCancel = true };

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(_preview);
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);

            StackPanel root = new StackPanel();
            root.Children.Add(palette);
            root.Children.Add(buttons);
            Content = root;
            // The field initializer does not go through the setter, so the preview starts white
            // from here.
            _preview.Background = _selectColorBrush;
        }
    }
}
