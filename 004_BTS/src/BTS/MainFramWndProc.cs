using System;
using System.Windows.Forms;
using Common;

namespace BTS
{
    public class MainFramWndProc : Form
    {
        public MainFrame Parent { get; set; }

        /// <summary>
        /// Same forwarding as MainUcWndProc, but for the main frame: messages go to the parent
        /// first and then to the default handler.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            try
            {
                if (Parent != null)
                {
                    Parent.OnWndProc(ref m);
                }
                base.DefWndProc(ref m);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
    }
}
