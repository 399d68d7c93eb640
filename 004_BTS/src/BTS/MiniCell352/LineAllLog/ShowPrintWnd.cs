/*
 * A read-only log window that callers can write timestamped lines into, clear, or hide from any
 * thread. Each public method runs its work on the UI thread through Invoke, but only while the
 * form is not disposed and its handle exists; otherwise the call does nothing. Exceptions are
 * logged, never thrown to the caller. When the user closes the window it is hidden rather than
 * destroyed and hideEvent is raised, so the same instance stays usable and its owner learns it is
 * no longer visible.
 */
using System;
using System.Windows.Forms;
using Common;

namespace BTS.MiniCell352.LineAllLog
{
    public partial class ShowPrintWnd : Form
    {
        //声明隐藏委托
        public delegate void hideDelegate();
        /// <summary>
        /// Raised from ShowPrintWnd_FormClosing after a user close has hidden the window; the owner
        /// subscribes here to react to the hide.
        /// </summary>
        public hideDelegate hideEvent;

        /// <summary>
        /// 初始化输出窗口
        /// </summary>
        /// <param name="height">输出窗口的高度</param>
        public ShowPrintWnd(int height)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Set after InitializeComponent so it overrides the designer height of 330; the width
            // stays at the designer value.
            this.Height = height;
            this.Text = "日志查询显示输出";
        }

        //成员方法

        #region 窗口关闭
        /// <summary>
        /// 窗口关闭时 隐藏窗口而不是关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowPrintWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for any other reason, such as application exit or the owner closing, go ahead
            // normally, so this window never blocks shutdown.
            if (e.CloseReason != CloseReason.UserClosing) return;
            this.Hide();
            hideEvent();
            // Cancelling keeps the form and its handle alive, so later WndPrint calls still pass
            // the IsHandleCreated check and reach the text box.
            e.Cancel = true;
        }
        #endregion

        #region 窗体WndHide隐藏窗口
        //窗体隐藏
        public void WndHide()//交叉线程有关
        {
            try
            {
                //防止线程上的控件没有创建句柄 导致invoke的方式报错
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    // Invoke blocks the calling thread until the UI thread has run the hide.
                    this.Invoke(new Action(() =>
                    {
                        this.Hide();
                    }));
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr("日志查询输出窗体隐藏时 异常：" + exp.ToString());
            }
        }
        #endregion

        #region 窗口打印窗口输出的信息WndPrint(string strMsg)
        /// <summary>
        /// 打印窗口输出的信息
        /// </summary>
        /// <param name="strMsg"></param>
        public void WndPrint(string strMsg)//交叉线程有关
        {
            try
            {
                //防止线程上的控件没有创建句柄 导致invoke的方式报错
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {                      
                        // The format gives hours, minutes, seconds and four fraction digits, so a
                        // line reads like "14:05:09:1234:message". AppendText adds to the end and
                        // scrolls the box there.
                        txtPrint.AppendText(DateTime.Now.ToString("HH:mm:ss:ffff") + ":" + strMsg + "\r\n");                
                    }));
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr("日志查询输出窗体输出信息时 异常：" + exp.ToString());
            }
        }
        #endregion

        #region 窗口输出的信息清空WndPrintClear()
        /// <summary>
        /// 窗口输出的信息清空
        /// </summary>
        public void WndPrintClear()
        {
            try
            {
                //防止线程上的控件没有创建句柄 导致invoke的方式报错
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {
                        txtPrint.Clear();
                    }));
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr("日志查询输出窗体输出信息清空时 异常：" + exp.ToString());
            }  
        }
        #endregion

    }
}
