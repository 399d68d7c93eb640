using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media.Animation;
using BTSBusinessControls.ViewModels;

namespace BTSBusinessControls.Views.Login
{
    /// <summary>
    /// The login button of a title bar: it shows the name of the user logged in
    /// (UcUserLoginViewModel.CurrUser), nothing when nobody is. Its drop-down (ShowDrop) shows the
    /// account; it blinks while the view model's IsBlink is set (SetBlink).
    /// </summary>
    public class UcUserLoginBtn : ContentControl
    {
        public UcUserLoginBtn()
        {
            TextBlock name = new TextBlock();
            name.SetBinding(TextBlock.TextProperty, new Binding("CurrUser.UserName") { Source = UcUserLoginViewModel.Instance });
            Content = name;
            TextBlock account = new TextBlock();
            account.SetBinding(TextBlock.TextProperty, new Binding("CurrUser.Account") { Source = UcUserLoginViewModel.Instance });
            _drop = new Popup { PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false };
            _drop.Child = new Border { Background = SystemColors.WindowBrush, BorderBrush = SystemColors.ActiveBorderBrush, BorderThickness = new Thickness(1), Padding = new Thickness(6), Child = account };
            UcUserLoginViewModel.Instance.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(UcUserLoginViewModel.IsBlink))
                {
                    Dispatcher.BeginInvoke(new Action(Blink));
                }
            };
        }

        private readonly Popup _drop;

        /// <summary>
        /// Opens the drop-down under the button (asked by a window whose job needs a login).
        /// </summary>
        public void ShowDrop()
        {
            _drop.IsOpen = true;
        }

        private void Blink()
        {
            if (UcUserLoginViewModel.Instance.IsBlink)
            {
                BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, TimeSpan.FromMilliseconds(500)) { AutoReverse = true, RepeatBehavior = RepeatBehavior.Forever });
            }
            else
            {
                BeginAnimation(OpacityProperty, null);
            }
        }
    }
}
