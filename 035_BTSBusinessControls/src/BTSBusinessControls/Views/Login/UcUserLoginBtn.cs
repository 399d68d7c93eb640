using System.Windows.Controls;
using System.Windows.Data;
using BTSBusinessControls.ViewModels;

namespace BTSBusinessControls.Views.Login
{
    /// <summary>
    /// The login button of a title bar: it shows the name of the user logged in
    /// (UcUserLoginViewModel.CurrUser), nothing when nobody is.
    /// </summary>
    public class UcUserLoginBtn : ContentControl
    {
        public UcUserLoginBtn()
        {
            TextBlock name = new TextBlock();
            name.SetBinding(TextBlock.TextProperty, new Binding("CurrUser.UserName") { Source = UcUserLoginViewModel.Instance });
            Content = name;
        }
    }
}
