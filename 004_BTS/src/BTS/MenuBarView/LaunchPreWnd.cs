/*
 * A borderless, semi-transparent window that shows a circular progress ring; the progress value
 * can be set from any thread.
 */
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Common.FunctionalFormula;
using Regedit;
namespace BTS.MenuBarView
{
    public partial class LaunchPreWnd : CommonCtrl.TransPenet
    {
        public LaunchPreWnd()
        {
            //初始化控件        
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;//无边框窗体           
            TranspColor = Color.DimGray;
            BackColor = Color.DimGray;
            Transparency = 180;
        }

        public int progressValues
        {
            get
            {
                return progressPre.Value;
            }
            set
            {
                // Values outside 0–100 are clamped. The update is marshalled to the UI thread,
                // which also gives the window focus.
                int nValues = value;
                if (nValues < 0) nValues = 0;
                else if (nValues > 100) nValues = 100;
                CrossThreadAccess.ControlInvoke(this, () => {
                    Focus();
                    this.progressPre.Value = nValues;
                });
            }
        }
    }
}
