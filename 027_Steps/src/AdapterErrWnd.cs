using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The window that lists the errors found in an adapter's settings, one a line with the PLC
    /// it is in ("PLC1: ..."). It stays open beside the editor (owner) while the errors are
    /// mended, and is filled again on each check.
    /// </summary>
    public class AdapterErrWnd : Form
    {
        private readonly ListBox listBoxErr = new ListBox();

        public AdapterErrWnd()
        {
            Text = Common.Resource.Resource.tip;
            ClientSize = new Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;
            listBoxErr.Dock = DockStyle.Fill;
            listBoxErr.HorizontalScrollbar = true;
            Controls.Add(listBoxErr);
        }

        /// <summary>
        /// Shows the errors; a new window (bNew) is first shown beside the owner, one already
        /// open is brought to the front.
        /// </summary>
        public void ShowErr(List<AdapterErr> listErr, Form owner, bool bNew)
        {
            listBoxErr.Items.Clear();
            if (listErr != null)
            {
                foreach (AdapterErr item in listErr)
                {
                    if (item.ListSubIndex != null && item.ListSubIndex.Count > 0)
                    {
                        listBoxErr.Items.Add(string.Format("PLC{0}:{1}", item.ListSubIndex.First() + 1, item.Err));
                    }
                    else
                    {
                        listBoxErr.Items.Add(item.Err);
                    }
                }
            }
            if (bNew)
            {
                Show(owner);
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
            }
        }
    }
}
