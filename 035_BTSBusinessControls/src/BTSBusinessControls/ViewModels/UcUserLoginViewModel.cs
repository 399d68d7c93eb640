using System;
using System.ComponentModel;
using System.IO;
using BTSBusinessControls.Models;
using Common;
using Newtonsoft.Json;

namespace BTSBusinessControls.ViewModels
{
    /// <summary>
    /// The login of the client's account, one for the program (Instance), shared by the main
    /// window, the data analysis and the calibration report. A login leaves its user and token in
    /// the user's config folder (LoginToken.json); LoginWithCacheToken takes the login up from
    /// there, at the start and when another window tells the main window that the login changed.
    /// </summary>
    public class UcUserLoginViewModel : INotifyPropertyChanged
    {
        public const string CacheFileName = "LoginToken.json";

        private static readonly UcUserLoginViewModel _instance = new UcUserLoginViewModel();

        public static UcUserLoginViewModel Instance
        {
            get { return _instance; }
        }

        private LoginUserModel _currUser;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The user logged in, null when nobody is.
        /// </summary>
        public LoginUserModel CurrUser
        {
            get { return _currUser; }
            private set
            {
                bool wasLogined = _currUser != null;
                _currUser = value;
                OnPropertyChanged(nameof(CurrUser));
                OnPropertyChanged(nameof(IsLogined));
                OnPropertyChanged(nameof(IsEnterpriseVerify));
                if (!wasLogined && value != null)
                {
                    LoginSuccessEvent?.Invoke();
                }
                else if (wasLogined && value == null)
                {
                    LogOutEvent?.Invoke();
                }
            }
        }

        public bool IsLogined
        {
            get { return _currUser != null; }
        }

        public bool IsEnterpriseVerify
        {
            get { return _currUser != null && _currUser.IsEnterpriseVerify; }
        }

        /// <summary>
        /// Where the cached login is kept.
        /// </summary>
        public static string CachePath()
        {
            return Path.Combine(Common.BTS.CurrUserConfigDir(), CacheFileName);
        }

        /// <summary>
        /// Logs in with the cached token: the user of the cache when it holds a token, else nobody.
        /// </summary>
        public void LoginWithCacheToken()
        {
            LoginUserModel user = null;
            try
            {
                string path = CachePath();
                if (File.Exists(path))
                {
                    user = JsonConvert.DeserializeObject<LoginUserModel>(File.ReadAllText(path));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("LoginWithCacheToken:" + ex.Message);
            }
            CurrUser = user != null && !string.IsNullOrEmpty(user.Token) ? user : null;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A user logged in where nobody was.
        /// </summary>
        public event Action LoginSuccessEvent;

        /// <summary>
        /// The user logged in logged out.
        /// </summary>
        public event Action LogOutEvent;

        private bool _isBlink;

        private System.Threading.Timer _blinkTimer;

        /// <summary>
        /// The login button blinks while this is set.
        /// </summary>
        public bool IsBlink
        {
            get { return _isBlink; }
            private set
            {
                _isBlink = value;
                OnPropertyChanged(nameof(IsBlink));
            }
        }

        /// <summary>
        /// Blinks the login button for the given milliseconds, a prompt to log in.
        /// </summary>
        public void SetBlink(int milliseconds)
        {
            _blinkTimer?.Dispose();
            IsBlink = true;
            _blinkTimer = new System.Threading.Timer(_ => IsBlink = false, null, milliseconds, System.Threading.Timeout.Infinite);
        }
}
}
