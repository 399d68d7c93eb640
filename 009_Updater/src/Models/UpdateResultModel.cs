/*
 * Holds the outcome of an update for data binding: IsSuccess, a Result text derived from it, a
 * Message and the CanCellExe flag. Each setter raises PropertyChanged with shared event-args
 * instances from PropertyArgs, and only when the value actually changes.
 */
using System.ComponentModel;

namespace Updater.Models
{
    /// <summary>
    /// 更新结果类
    /// </summary>
    public class UpdateResultModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        private bool isSuccess;
        public bool IsSuccess
        {
            get { return isSuccess; }
            set
            {
                if (isSuccess != value)
                {
                    isSuccess = value;
                    // Result has no setter and is computed from IsSuccess, so its change is
                    // announced here too, before IsSuccess itself.
                    OnPropertyChanged(PropertyArgs.Result);
                    OnPropertyChanged(PropertyArgs.IsSuccess);
                }
            }
        }

        /// <summary>
        /// 更新结果
        /// </summary>
        public string Result
        {
            get
            {
                if (IsSuccess)
                {
                    return "升级成功";
                }

                return "升级失败";
            }
        }
        /// <summary>
        /// 更新描述
        /// </summary>
        private string message;
        public string Message
        {
            get { return message; }
            set
            {
                // string.Equals treats two nulls as equal, so setting null over null raises
                // nothing.
                if (string.Equals(message, value))
                {
                    return;
                }

                message = value;
                OnPropertyChanged(PropertyArgs.Message);
            }
        }
        /// <summary>
        /// 取消更新
        /// </summary>
        private bool canCellExe = true;
        /// <summary>
        /// Starts as true; like the other setters, it raises an event only on an actual change.
        /// </summary>
        public bool CanCellExe
        {
            get { return canCellExe; }
            set
            {
                if (canCellExe != value)
                {
                    canCellExe = value;
                    OnPropertyChanged(PropertyArgs.CanCellExe);
                }
            }
        }

        //属性变化通知

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local first means an unsubscribe on another thread between
            // the check and the call cannot lead to invoking null.
            var tmp = this.PropertyChanged;
            tmp?.Invoke(this, eventArgs);
        }
    }
}
