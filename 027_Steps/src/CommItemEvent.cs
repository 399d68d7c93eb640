/*
 * Event data carrying one title string; NetCommWnd's RefreshText handler copies it into the window
 * caption.
 */
using System;

namespace Steps
{
    /// <summary>
    /// 名字修改事件
    /// </summary>
    public class CommItemEvent : EventArgs
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _title = string.Empty;
    }
}
